/*
 * Applies and cycles the player's body skin, saved under Skins, by loading Skins/Skin N from
 * Resources into the first material's _DiffuseBase slot.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BodySkinCustom : MonoBehaviour {



	public GameObject PlayerMesh;
	public GameObject PlayerGO;

	public int SkinsCounter; 

	// Use this for initialization
	void Start () {

		SkinsCounter = ObscuredPrefs.GetInt ("Skins");

		Texture TExtureObj = Resources.Load ("Skins/Skin " + SkinsCounter.ToString()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_DiffuseBase", TExtureObj);

	}

	public void SkinSwapLeft(){
	
		SkinsCounter--;

		if(SkinsCounter < 0){
			// Skins run from 0 to 9, so left from 0 wraps to 9 and right from 9 wraps to 0; the
			// choice is saved before the texture changes.
			SkinsCounter = 9;
		
		}

		ObscuredPrefs.SetInt ("Skins", SkinsCounter);

		Texture TExtureObj = Resources.Load ("Skins/Skin " + SkinsCounter.ToString()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_DiffuseBase", TExtureObj);
	}


	public void SkinSwapRight(){

		SkinsCounter++;

		if(SkinsCounter > 9){
			SkinsCounter = 0;

		}

		ObscuredPrefs.SetInt ("Skins", SkinsCounter);

		Texture TExtureObj = Resources.Load ("Skins/Skin " + SkinsCounter.ToString()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_DiffuseBase", TExtureObj);
	}

}
