/*
 * Runs the character carousel. NewPlayer_Int indexes AllAvaibleChars, which is the Inspector list
 * plus the SpecialPlayersL entries appended in Start, and the index is saved as YourPlayer. Index
 * 0 is built from the custom-character prefs, and any index above 1 from a SpecialPlayers
 * component. Index 1 gets no rebuild. Both swipes follow the same steps: hide hair and characters,
 * move the index with wraparound, show the chosen object (plus object 0 for special players),
 * apply its look, and show the buy panel while its unlock pref is 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class PlayerSelection : MonoBehaviour {

	/// <summary>
	/// Indexes AllAvaibleChars. 0 is the customizable character, 1 triggers no appearance rebuild,
	/// and anything above 1 is a special player, whose height scales object 0.
	/// </summary>
	public int NewPlayer_Int;

	public Material[] Cloth_Material;

	public bool InGameBool;
	public bool MainMenuBool;
	/// <summary>
	/// Holds object 0's scale captured in Start before any height change. Special heights scale
	/// from it, and the custom character is reset to it.
	/// </summary>
	public Vector3 StartScale;
	public GameObject PlayerMesh;
	public GameObject PlayerGO;
	public GameObject[] HairsList;

	/// <summary>
	/// Start appends SpecialPlayersL here, so indices after the Inspector entries belong to special
	/// players.
	/// </summary>
	public List <GameObject> AllAvaibleChars = new List <GameObject> ();
	public List <GameObject> SpecialPlayersL = new List <GameObject> ();


	public GameObject UnlockGO;

	/// <summary>
	/// Indexes HairsList. 0 means no hair object is activated, and the swipes hide indices 1 and up
	/// only.
	/// </summary>
	public int HairCounter;

	public GameObject GlasseMesh;
	public GameObject GlassesGO;

	public GameObject GeneralPlayerGO;

	public bool MultiPlayerBool;
	public GameObject MatchMakerGO;

	/// <summary>
	/// Holds a hair color index from 0 to 14, which ColorSwitchFunc turns into HairColorSetup.
	/// </summary>
	public int ColorSwitchInt;
	Color HairColorSetup;

	public GameObject TotalStatsGO;
	public GameObject BuyBorderGO;
	public Text NameText;
	public Text SpecialPriceText;

	public Text SpecialPlayerAccuracyText;
	public Text PowerText;

	public GameObject Global_Gold_GO;

	public GameObject NotEnoughGold_GO;

	void Start () {
		// Reads the scale before any height scaling is applied, which needs at least one entry in
		// the list.
		StartScale = AllAvaibleChars[0].transform.localScale;
		for (int a = 0; a < SpecialPlayersL.Count; a++) {
			AllAvaibleChars.Add(SpecialPlayersL[a]);
		}
		if (MainMenuBool == false) {
			NewPlayer_Int = 0;
			int GetPlayerInt = ObscuredPrefs.GetInt("YourPlayer");

			if (InGameBool == false) {
				// When the stored index is 0 or 1, the cloth material at that index is set to
				// white. Higher indices leave the materials alone.
				for (int t = 0; t < Cloth_Material.Length; t++) {
					if (GetPlayerInt <= 1) {
						Cloth_Material[GetPlayerInt].color = Color.white;
					}
				}
			}

			// Hides every character, then shows the chosen one. Special players also need object
			// 0, the object CreateSpecialPlayer scales.
			for (int t = 0; t < AllAvaibleChars.Count; t++) {
				AllAvaibleChars[t].SetActive(false);
			}
			AllAvaibleChars[GetPlayerInt].SetActive(true);
			if (GetPlayerInt > 1) {
				AllAvaibleChars[0].SetActive(true);
			}
			NewPlayer_Int = GetPlayerInt;
			// Index 1 matches neither branch and keeps whatever appearance is already applied.
			if (NewPlayer_Int == 0) {
				Create_Your_Custom_Character();
				
			}
			if (NewPlayer_Int > 1) {
				CreateSpecialPlayer();
			}
		} else {
			// In the main menu, only the index and the cloth color are restored. Visibility and
			// appearance are left unchanged here.
			int GetPlayerInt = ObscuredPrefs.GetInt("YourPlayer");
			for (int t = 0; t < Cloth_Material.Length; t++) {
				if (GetPlayerInt <= 1) {
					Cloth_Material[GetPlayerInt].color = Color.white;
				}
			}
			NewPlayer_Int = GetPlayerInt;
		}
		if (TotalStatsGO != null) {
			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();

			// Stepping left then right lands on the same character but runs the full
			// show-and-build path, including the buy panel. For example, stored 3 goes to 2 and
			// back to 3, and stored 0 goes to the last index and back to 0.
			SwipeLeft();
			SwipeRight();
		}
	}

	public void CreateSpecialPlayer () {
		// Special players get no cloth boost. The custom path sets the boost from its cloth item
		// instead.
		ObscuredPrefs.SetInt("ClothBoost", 0);
	
		if (MultiPlayerBool == true) {
			// In multiplayer, the special player's appearance indices and height are copied onto
			// the Matchmaker.
			MatchMakerGO.GetComponent<Matchmaker>().SpecialPlayerBool = true;
			MatchMakerGO.GetComponent<Matchmaker>().ClothIntSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().ClothInt;
			MatchMakerGO.GetComponent<Matchmaker>().HairIntSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().HairInt;
			MatchMakerGO.GetComponent<Matchmaker>().HairColorIntSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().HairColorInt;
			MatchMakerGO.GetComponent<Matchmaker>().SkinIntSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().SkinInt;
			MatchMakerGO.GetComponent<Matchmaker>().BodyNormalIntSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().BodyNormalInt;
			MatchMakerGO.GetComponent<Matchmaker>().GlassesIntSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().GlassesInt;
			MatchMakerGO.GetComponent<Matchmaker>().HeightSpecial = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().Height;
		}


		if (InGameBool == false) {
			// Height scales only the y axis relative to StartScale. The product is a float before
			// the division, so nothing truncates. With StartScale.y 1, Height 196 gives about 1.10
			// and Height 178 keeps 1. In game, the same scale goes on GeneralPlayerGO instead.
			AllAvaibleChars[0].transform.localScale = new Vector3 (StartScale.x, StartScale.y * AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().Height / 178, StartScale.z);
		}

		if (InGameBool == true) {
			GeneralPlayerGO.transform.localScale = new Vector3 (StartScale.x, StartScale.y * AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().Height / 178, StartScale.z);
		}
			
		

		// Texture paths are built from the indices, so SkinInt 3 loads Skins/Skin 3.
		// Resources.Load returns null for a missing path, and that null is then set on the
		// material.
		Texture NewSkinTexture = Resources.Load("Skins/Skin " + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().SkinInt.ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_DiffuseBase", NewSkinTexture);
		
		Texture NewBodyNormalTexture = Resources.Load("Skins/BodyNormal" + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().BodyNormalInt.ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_NormalMap", NewBodyNormalTexture);
		
		// Special players start with tattoo 0. A LocationDesign above 7 then replaces that overlay
		// with the winter skin.
		Texture NewTattooTexture = Resources.Load("Tattoos/Tattoo" + 0) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattooTexture);
		if (ObscuredPrefs.GetInt("LocationDesign") > 7) {
			Texture NewTattooTexture2 = Resources.Load("Tattoos/Skin Winter") as Texture;
			PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattooTexture2);
		}
		
		Texture NewClothTexture = Resources.Load("Cloth/Cloth" + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().ClothInt.ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", NewClothTexture);
		
		// The special player's stats go into the accuracy and power prefs, where the custom
		// character writes 0 for both.
		ObscuredPrefs.SetInt("PlayerAccuarcy", AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().AccuracyInt);
		ObscuredPrefs.SetInt("PlayerPower", AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().PowerInt);
		
		HairCounter = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().HairInt;
		// HairsList[0] is never activated here, and the color is applied only when a hair object
		// was shown.
		if (HairCounter != 0) {
			HairsList[HairCounter].SetActive(true);
		}
		
		ColorSwitchInt = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().HairColorInt;
		// ColorSwitchFunc fills HairColorSetup, so it has to run before SetColor. An index outside
		// 0 to 14 keeps the previous color.
		ColorSwitchFunc();
		if (HairCounter != 0) {
			HairsList[HairCounter].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
		}
		
		int GlassesInt = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().GlassesInt;
		// Glasses index 0 hides the glasses object, but texture Glasses0 is still loaded into its
		// material.
		if (GlassesInt == 0) {
			GlassesGO.SetActive(false);
		} else {
			GlassesGO.SetActive(true);
		}
		
		Texture NewGlassTexture = Resources.Load("Glasses/Glasses" + GlassesInt.ToString(string.Empty)) as Texture;
		GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", NewGlassTexture);



	}
	
	public void Create_Your_Custom_Character () {

		// The custom character always uses body normal 0 and the unscaled StartScale, which undoes
		// any special player's height.
		Texture NewBodyNormalTexture = Resources.Load("Skins/BodyNormal" + 0.ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_NormalMap", NewBodyNormalTexture);
		
		AllAvaibleChars[0].transform.localScale = StartScale;
		
		ObscuredPrefs.SetInt("PlayerAccuarcy", 0);
		ObscuredPrefs.SetInt("PlayerPower", 0);

		
		Texture NewSkinTexture = Resources.Load("Skins/Skin " + ObscuredPrefs.GetInt("Skins").ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_DiffuseBase", NewSkinTexture);
		
		Texture NewTattooTexture = Resources.Load("Tattoos/Tattoo" + ObscuredPrefs.GetInt("Tattoos").ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattooTexture);
		if (ObscuredPrefs.GetInt("LocationDesign") > 7) {
			Texture NewTattooTexture2 = Resources.Load("Tattoos/Skin Winter") as Texture;
			PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattooTexture2);
		}

		Texture NewClothTexture = Resources.Load("Cloth/Cloth" + ObscuredPrefs.GetInt("Cloth").ToString(string.Empty)) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", NewClothTexture);

		// The cloth boost comes from the ClothScript accuracy on the Cloth/Item prefab with the
		// same number as the cloth. That prefab must load with the component for this line to
		// succeed.
		GameObject ClothItemGO2 = Resources.Load("Cloth/Item" + ObscuredPrefs.GetInt("Cloth").ToString(string.Empty)) as GameObject;
		ObscuredPrefs.SetInt("ClothBoost", ClothItemGO2.GetComponent<ClothScript>().Accuracy);

		HairCounter = ObscuredPrefs.GetInt("HairStyle");
		if (HairCounter != 0) {
			HairsList[HairCounter].SetActive(true);
		}

		ColorSwitchInt = ObscuredPrefs.GetInt("HairColor");
		ColorSwitchFunc();
		if (HairCounter != 0) {
			HairsList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
		}

		int PlayerGlassInt = ObscuredPrefs.GetInt("Glass");
		if (PlayerGlassInt == 0) {
			GlassesGO.SetActive(false);
		} else {
			GlassesGO.SetActive(true);
		}

		Texture NewGlassTexture = Resources.Load("Glasses/Glasses" + PlayerGlassInt.ToString(string.Empty)) as Texture;
		GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", NewGlassTexture);


		
			
			
	}
	
	/// <summary>
	/// Maps ColorSwitchInt 0 to 14 to a color, and 0 and 1 give the same value. Any other index
	/// only prints a message and leaves HairColorSetup as it was.
	/// </summary>
	public void ColorSwitchFunc() {
		switch (ColorSwitchInt) {
		case 14:		
	
			HairColorSetup = new  Color (0.270588237f, 0.690196097f, 0.270588237f, 1);
			break;
			
		case 13:
			HairColorSetup = new Color (0.137254909f, 0.137254909f, 0.772549033f, 1);
			break;
			
		case 12:
			HairColorSetup = new Color (0.631372571f, 0.149019612f, 0.698039234f, 1);
			break;
			
		case 11:
			HairColorSetup = new Color (0.717647076f, 0.650980413f, 0.619607866f, 1);
			break;
			
		case 10:
			HairColorSetup = new Color(0.647058845f, 0.419607848f, 0.274509817f, 1);
			break;
			
		case 9:
			HairColorSetup = new Color(0.588235319f, 0.0980392247f, 0.0980392247f, 1);
			break;
			
		case 8:
			HairColorSetup = new Color(0.552941203f, 0.290196091f, 0.262745112f, 1);
			break;
			
		case 7:
			HairColorSetup = new Color(0.709803939f, 0.321568638f, 0.223529413f, 1);
			break;
			

			
		case 6:
			HairColorSetup = new Color (0.0509803928f, 0.0509803928f, 0.0509803928f);
			break;
			
		case 5:
			HairColorSetup = new Color(0.149019612f, 0.101960786f, 0.0588235296f);
			break;
			
		case 4:
			HairColorSetup = new Color(0.505882382f, 0.396078408f, 0.309803933f);
			break;
			
		case 3:
			HairColorSetup = new Color(0.654902041f, 0.521568656f, 0.415686262f);
			break;
			
		case 2:
			HairColorSetup = new Color(0.698039234f, 0.674509823f, 0.415686262f);
			break;
			
		case 1:
			HairColorSetup = new Color(1f, 0.913725555f, 0.662745059f);
			break;
		
		case 0:
			HairColorSetup = new Color(1f, 0.913725555f, 0.662745059f);
			break;
			
		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}

	public void BuySpecialPlayer () {
		// For example, with Gold 500 and a price of 300, the price is passed to CalcGold, the
		// player's own unlock pref becomes 1 and it is selected. With a price of 600, the
		// not-enough-gold object is shown instead.
		if (ObscuredPrefs.GetInt("Gold") >= AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().GoldPrice) {
			Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().GoldPrice);
			ObscuredPrefs.SetInt(AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().PlayerPrefstring, 1);
			ObscuredPrefs.SetInt("YourPlayer", NewPlayer_Int);
			// Right then left rebuilds the same character. Its unlock pref is now 1, so the buy
			// panel stays hidden.
			SwipeRight();
			SwipeLeft();
			base.gameObject.GetComponent<PlaySingleSound>().PlaySound();
		} else {
			NotEnoughGold_GO.SetActive(true);
		}
	}

	public void SwipeLeft () {
		// BuyBorderGO is optional. When it is null, every buy-panel update is skipped.
		if (BuyBorderGO != null) {
			BuyBorderGO.SetActive(false);
		}
		// Hair objects from index 1 up are hidden, so the build step can show only the new one.
		for (int t = 1; t < HairsList.Length; t++) {
			HairsList[t].SetActive(false);
		}
		NewPlayer_Int--;
		// Wraps below zero to the last entry, so with 6 characters, index 0 goes to 5.
		if (NewPlayer_Int < 0) {
			NewPlayer_Int = AllAvaibleChars.Count - 1;
		}
		
		for (int t = 0; t < AllAvaibleChars.Count; t++) {
			AllAvaibleChars[t].SetActive(false);
		}
		AllAvaibleChars[NewPlayer_Int].SetActive(true);
		if (NewPlayer_Int > 1) {
			AllAvaibleChars[0].SetActive(true);
		}

		// The index is stored before the unlock check, including for special players that are not
		// yet bought.
		ObscuredPrefs.SetInt("YourPlayer", NewPlayer_Int);
		
		if (NewPlayer_Int == 0) {
			Create_Your_Custom_Character();
		}
		if (NewPlayer_Int > 1) {
			CreateSpecialPlayer();
		} 
		// The panel appears only for entries with a SpecialPlayers component whose unlock pref is
		// 0, the value BuySpecialPlayer changes to 1.
		if (BuyBorderGO != null && AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>() != null && ObscuredPrefs.GetInt(AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().PlayerPrefstring) == 0) {
			BuyBorderGO.SetActive(true);
			NameText.text = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().name;
			SpecialPriceText.text = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().GoldPriceText;
			
			SpecialPlayerAccuracyText.text = "ACCURACY: " + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().AccuracyInt.ToString(string.Empty) + "%";
			PowerText.text = "POWER: " + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().PowerInt.ToString(string.Empty) + "%";
		}

		if (TotalStatsGO != null) {
			// Recalculates the stats window after the accuracy, power and boost prefs above have
			// changed.
			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
		}
	}

	/// <summary>
	/// Does the same as SwipeLeft but steps forward. Start and BuySpecialPlayer chain the two
	/// swipes to rebuild the current character, so their steps must match.
	/// </summary>
	public void SwipeRight () {
		if (BuyBorderGO != null) {
			BuyBorderGO.SetActive(false);
		}
		for (int t = 1; t < HairsList.Length; t++) {
			HairsList[t].SetActive(false);
		}
		NewPlayer_Int++;

		// Wraps past the end to 0, so with 6 characters, index 5 goes to 0.
		if (NewPlayer_Int > AllAvaibleChars.Count - 1) {
			NewPlayer_Int = 0;
		}
		
		for (int t = 0; t < AllAvaibleChars.Count; t++) {
			AllAvaibleChars[t].SetActive(false);
		}
		AllAvaibleChars[NewPlayer_Int].SetActive(true);
		if (NewPlayer_Int > 1) {
			AllAvaibleChars[0].SetActive(true);
		}
		
		ObscuredPrefs.SetInt("YourPlayer", NewPlayer_Int);
		
		if (NewPlayer_Int == 0) {
			Create_Your_Custom_Character();
		}
		if (NewPlayer_Int > 1) {
			CreateSpecialPlayer();
		} 
		if (BuyBorderGO != null && AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>() != null && ObscuredPrefs.GetInt(AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().PlayerPrefstring) == 0) {
			BuyBorderGO.SetActive(true);
			NameText.text = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().name;
			SpecialPriceText.text = AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().GoldPriceText;
			
			SpecialPlayerAccuracyText.text = "ACCURACY: " + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().AccuracyInt.ToString(string.Empty) + "%";
			PowerText.text = "POWER: " + AllAvaibleChars[NewPlayer_Int].GetComponent<SpecialPlayers>().PowerInt.ToString(string.Empty) + "%";
		}

		if (TotalStatsGO != null) {
			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
		}
	}
	
}
