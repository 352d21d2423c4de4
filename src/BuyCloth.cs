/*
 * Runs the clothing shop carousel. Start lists the items not yet bought, the swipes step a
 * wrapping index through them and show texture, price and accuracy, and BuyClothFunc spends gold
 * and drops the bought item. A purchase is stored as ClothName plus "Store" set to 1. The wardrobe
 * screen reads those same keys to decide what can be worn.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using System.Collections.Generic;

public class BuyCloth : MonoBehaviour {

	public List<GameObject> AllAvaibleCloth = new List<GameObject>();
	public List<GameObject> AvaibleCloth = new List<GameObject>();

	public int Cloth_Int;
	public Material ChangeBallMaterial;
	public Text Gold_Price_Text;
	public GameObject NoMoreClothesGO;
	public GameObject CLothGO;
	public GameObject TextGO;
	public Text AccuarcyText;
	public GameObject Global_Gold_GO;


	// Use this for initialization
	void Start () {

		Cloth_Int = 0;

		for (int i = 0; i < AllAvaibleCloth.Count; i++) {
			// Only items whose Store flag is 0 (never set) are offered.
			if (ObscuredPrefs.GetInt (AllAvaibleCloth [i].GetComponent<ClothScript> ().ClothName + "Store") == 0) {
				AvaibleCloth.Add (AllAvaibleCloth [i]);
			}
		}

		if (AvaibleCloth.Count > 0) {
			ChangeBallMaterial.SetTexture ("_MainTex", (Resources.Load ("Cloth/" + AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().ClothName) as Texture));
			Gold_Price_Text.text = AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Price.ToString ();
			// Uses index 0 directly, which is the same item as Cloth_Int just after it is reset.
			AccuarcyText.text = "Accuracy: " + AvaibleCloth [0].GetComponent<ClothScript> ().Accuracy.ToString () + "%";
		} else {
			NoMoreClothesGO.SetActive(true);
			Gold_Price_Text.gameObject.SetActive (false);
			CLothGO.SetActive (false);
			TextGO.SetActive (false);
		}
	}

	public void SwipeLeft(){
		if (AvaibleCloth.Count > 0) {

			Cloth_Int--;

			if (Cloth_Int < 0) {
				// Wraps to the last item, e.g. with 3 items 0 becomes -1, then 2.
				Cloth_Int = AvaibleCloth.Count - 1;
			}

			ChangeBallMaterial.SetTexture ("_MainTex", (Resources.Load ("Cloth/" + AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().ClothName) as Texture));
			Gold_Price_Text.text = AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Price.ToString ();
			AccuarcyText.text = "Accuracy: " + AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Accuracy.ToString () + "%";
		} else {
			NoMoreClothesGO.SetActive (true);
			Gold_Price_Text.gameObject.SetActive (false);
			CLothGO.SetActive (false);
			TextGO.SetActive (false);
		}
	}


	public void SwipeRight(){
		if (AvaibleCloth.Count > 0) {

			Cloth_Int++;

			if (Cloth_Int > AvaibleCloth.Count - 1) {
				// Stepping past the last item wraps back to the first.
				Cloth_Int = 0;
			}

			ChangeBallMaterial.SetTexture ("_MainTex", (Resources.Load ("Cloth/" + AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().ClothName) as Texture));
			Gold_Price_Text.text = AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Price.ToString ();
			AccuarcyText.text = "Accuracy: " + AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Accuracy.ToString () + "%";
		} else {
			NoMoreClothesGO.SetActive (true);
			Gold_Price_Text.gameObject.SetActive (false);
			CLothGO.SetActive (false);
			TextGO.SetActive (false);
		}
	}

	public void BuyClothFunc(){

		// Requires at least one offered item, because it indexes AvaibleCloth directly; when gold
		// is short nothing changes.
		if (ObscuredPrefs.GetInt ("Gold") >= AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Price) {
			ObscuredPrefs.SetInt (AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().ClothName + "Store", 1);
			Global_Gold_GO.GetComponent<GlobalGoldScript> ().CalcGold (AvaibleCloth [Cloth_Int].GetComponent<ClothScript> ().Price);
			AvaibleCloth.RemoveAt (Cloth_Int);
			// Right then left refreshes the UI on the item after the bought one, or switches to
			// the sold-out view once none remain.
			SwipeRight ();
			SwipeLeft ();
		}
	}

}
