/*
 * Lets the player cycle the character's tattoo and worn clothing, saving each choice. Tattoos step
 * through indices 0 to 5 on material 0's _Overlay2. Clothes step only through owned items on
 * material 1's _MainTex. The worn cloth is saved as its index among all twenty names, while
 * ClothCounter is its position in the owned list, so the code converts between the two.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine.UI;

public class ClothesTattosCustom : MonoBehaviour {
	
	public GameObject PlayerMesh;
	public int TattosCounter; 
	public int ShortLengthInt;
	public Text ShortText;
	public int ClothCounter;
	public List<string> AllAvaibleCloth = new List<string>();
	public List<string> AvaibleCloth = new List<string>();

	// Use this for initialization
	void Start () {

		TattosCounter = ObscuredPrefs.GetInt ("Tattoos");

		for (int i = 0; i < 20; i++) {
			AllAvaibleCloth.Add ("Cloth" + i.ToString ());
		}

		// The first five clothes are marked owned on every start.
		ObscuredPrefs.SetInt (AllAvaibleCloth [0] + "Store", 1);
		ObscuredPrefs.SetInt (AllAvaibleCloth [1] + "Store", 1);
		ObscuredPrefs.SetInt (AllAvaibleCloth [2] + "Store", 1);
		ObscuredPrefs.SetInt (AllAvaibleCloth [3] + "Store", 1);
		ObscuredPrefs.SetInt (AllAvaibleCloth [4] + "Store", 1);

		for (int i = 0; i < AllAvaibleCloth.Count; i++) {

			// Owned means Store is 1, the flag the cloth shop sets on purchase.
			if (ObscuredPrefs.GetInt (AllAvaibleCloth [i] + "Store") == 1) {

				AvaibleCloth.Add (AllAvaibleCloth [i]);

			}
		}

		Texture TExtureObj = Resources.Load ("Tattoos/Tattoo" + TattosCounter.ToString()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_Overlay2", TExtureObj);

		Texture TExtureObj2 = Resources.Load ("Cloth/Cloth" + ObscuredPrefs.GetInt ("Cloth").ToString ()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[1].SetTexture ("_MainTex", TExtureObj2);

		// IndexOf returns -1 if the saved cloth is not owned. A right swipe then goes to 0, and a
		// left swipe goes to -2, which wraps to the last owned item.
		ClothCounter = AvaibleCloth.IndexOf ("Cloth" + ObscuredPrefs.GetInt ("Cloth").ToString ());
	}


	public void TattosSwapLeft(){

		TattosCounter--;

		if(TattosCounter < 0){
			// Wraps around the six tattoos, 0 to 5.
			TattosCounter = 5;

		}

		ObscuredPrefs.SetInt ("Tattoos", TattosCounter);

		Texture TExtureObj = Resources.Load ("Tattoos/Tattoo" + TattosCounter.ToString()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_Overlay2", TExtureObj);

	}

	public void TattosSwapRight(){

		TattosCounter++;

		if(TattosCounter > 5){
			TattosCounter = 0;

		}

		ObscuredPrefs.SetInt ("Tattoos", TattosCounter);

		Texture TExtureObj = Resources.Load ("Tattoos/Tattoo" + TattosCounter.ToString()) as Texture;

		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_Overlay2", TExtureObj);
	}


	public void ClothSwapLeft(){

		ClothCounter--;

		if (ClothCounter < 0) {
		
			ClothCounter = AvaibleCloth.Count - 1;
		}

		// Saves the position in the full list, e.g. with owned Cloth0 to Cloth4 plus Cloth7,
		// ClothCounter 5 stores 7.
		for (int i = 0; i < AllAvaibleCloth.Count; i++) {
			if (AllAvaibleCloth [i] == AvaibleCloth [ClothCounter]) {
				ObscuredPrefs.SetInt ("Cloth", i);
			}
		}

		Debug.Log (ClothCounter);

		Texture TExtureObj = Resources.Load ("Cloth/" + AvaibleCloth [ClothCounter]) as Texture;
		PlayerMesh.GetComponent<Renderer> ().materials[1].SetTexture ("_MainTex", TExtureObj);

	}

	public void ClothSwapRight(){

		ClothCounter++;

		if (ClothCounter > AvaibleCloth.Count - 1) {

			ClothCounter = 0;
		}
		// Same conversion as the left swipe: the owned-list entry is saved as its index among all
		// twenty names.
		for (int i = 0; i < AllAvaibleCloth.Count; i++) {
			if (AllAvaibleCloth [i] == AvaibleCloth [ClothCounter]) {
				ObscuredPrefs.SetInt ("Cloth", i);
			}
		}

		Texture TExtureObj = Resources.Load ("Cloth/" + AvaibleCloth [ClothCounter]) as Texture;
		PlayerMesh.GetComponent<Renderer> ().materials[1].SetTexture ("_MainTex", TExtureObj);

	}

}
