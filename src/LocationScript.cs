/*
 * Sets up a level's look in Awake. It picks a location index from the stored LocationDesign, or
 * from the stage band in game mode 2. It then loads the sky and floor textures onto the referenced
 * Material assets, so every renderer that shares them changes. It keeps one sun object, destroys
 * the others, and decides whether the dust effect survives. Indices 0–3 use daytime textures and
 * DaySun; indices 4–7 use night and sunset textures and DaySunSet.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class LocationScript : MonoBehaviour {
	public int LocationInt;
	
	public Material SkyMaterial;
	public Material FloorMaterial;
	
	public GameObject DustGO;
	public GameObject SkySnowGO;
	public GameObject SkyNormalGO;
	public GameObject SnowLight1;
	public GameObject SnowLight2;
	public GameObject[] DaySun;
	public GameObject[] DaySunSet;
	
	void Awake () {
		LocationInt = ObscuredPrefs.GetInt("LocationDesign");

		int GameModeInt = ObscuredPrefs.GetInt ("GameMode");
		
		int StageInt = ObscuredPrefs.GetInt ("TargetScoreStage");
		
		// Stage bands override the stored location: 10–19 gives 0, 20–29 gives 1, 30–39 gives 2,
		// then 50–59 gives 3 up to 90–100 giving 7. For example, stage 64 gives 4. Stages 40–49
		// match no band and keep LocationDesign.
		if (GameModeInt == 2 && StageInt >= 10) {

			if (StageInt >= 10 && StageInt < 20) {
				LocationInt = 0;
			}
			if (StageInt >= 20 && StageInt < 30) {
				LocationInt = 1;
			}
			if (StageInt >= 30 && StageInt < 40) {
				LocationInt = 2;
			}
			if (StageInt >= 50 && StageInt < 60) {
				LocationInt = 3;
			}
			if (StageInt >= 60 && StageInt < 70) {
				LocationInt = 4;
			}
			if (StageInt >= 70 && StageInt < 80) {
				LocationInt = 5;
			}
			if (StageInt >= 80 && StageInt < 90) {
				LocationInt = 6;
			}
			if (StageInt >= 90 && StageInt <= 100) {
				LocationInt = 7;
			}

		}
		

		
		// For daytime location 0, the normal sky is enabled if assigned and SKY1 and Sand1 are
		// loaded. DaySun[0] stays active, while every other DaySun and all DaySunSet objects are
		// destroyed. Locations 1–3 repeat this with the kept index and texture numbers shifted. An
		// index outside 0–7 enters no branch, so textures and sun objects stay unchanged.
		if (LocationInt == 0) {
			if(SkyNormalGO){
				SkyNormalGO.SetActive(true);
			}
			
			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKY1") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/Sand1") as Texture);
			
			
			for (int i = 0; i < DaySun.Length; i++) {
				if (i != 0) {
					Destroy (DaySun[i]);
				}else {
					DaySun[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySunSet.Length; j++) {
				Destroy (DaySunSet[j]);
			}
			
			
			
			
		}
		if (LocationInt == 1) {
			if(SkyNormalGO){
				SkyNormalGO.SetActive(true);
			}

			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKY2") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/Sand2") as Texture);
			

			for (int i = 0; i < DaySun.Length; i++) {
				if (i != 1) {
					Destroy (DaySun[i]);
				}else {
					DaySun[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySunSet.Length; j++) {
				Destroy (DaySunSet[j]);
			}
			
			
		}
		if (LocationInt == 2) {
			
			if(SkyNormalGO){
				SkyNormalGO.SetActive(true);
			}

			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKY3") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/Sand3") as Texture);
			

			for (int i = 0; i < DaySun.Length; i++) {
				if (i != 2) {
					Destroy (DaySun[i]);
				}else {
					DaySun[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySunSet.Length; j++) {
				Destroy (DaySunSet[j]);
			}
			
			
			
		}
		if (LocationInt == 3) {
			if(SkyNormalGO){
				SkyNormalGO.SetActive(true);
			}

			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKY4") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/Sand4") as Texture);
			
			for (int i = 0; i < DaySun.Length; i++) {
				if (i != 3) {
					Destroy (DaySun[i]);
				}else {
					DaySun[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySunSet.Length; j++) {
					Destroy (DaySunSet[j]);
			}
			
			
		}
		// Night locations 4–7 keep DaySunSet[LocationInt - 4] and destroy every DaySun. They do
		// not activate SkyNormalGO.
		if (LocationInt == 4) {
			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKYNight1") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/SandSunSet1") as Texture);
			
			for (int i = 0; i < DaySunSet.Length; i++) {
				if (i != 0) {
					Destroy (DaySunSet[i]);
				}else {
					DaySunSet[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySun.Length; j++) {
				Destroy (DaySun[j]);
			}
			
			
			
		}
		if (LocationInt == 5) {
			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKYNight2") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/SandSunSet2") as Texture);
			
			// Location 5 alone turns dust on here, and the check below spares it from destruction.
			DustGO.SetActive(true);
			
			for (int i = 0; i < DaySunSet.Length; i++) {
				if (i != 1) {
					Destroy (DaySunSet[i]);
				}else {
					DaySunSet[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySun.Length; j++) {
				Destroy (DaySun[j]);
			}
			
			
			
		}
		if (LocationInt == 6) {
			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKYNight3") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/SandSunSet3") as Texture);
			
			for (int i = 0; i < DaySunSet.Length; i++) {
				if (i != 2) {
					Destroy (DaySunSet[i]);
				}else {
					DaySunSet[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySun.Length; j++) {
				Destroy (DaySun[j]);
			}
			
			
			
		}
		if (LocationInt == 7) {
			SkyMaterial.SetTexture("_MainTex",Resources.Load("Sky/SKYNight4") as Texture);
			FloorMaterial.SetTexture("_MainTex",Resources.Load("Floor/SandSunSet4") as Texture);
			
			for (int i = 0; i < DaySunSet.Length; i++) {
				if (i != 3) {
					Destroy (DaySunSet[i]);
				}else {
					DaySunSet[i].SetActive(true);
				}
			}
			
			for (int j = 0; j < DaySun.Length; j++) {
				Destroy (DaySun[j]);
			}
			
			
			
		}

		
		
		
		// Game mode 2 with a stage from 50 to 59, which maps to location 3, also turns dust on. In
		// every other case DustGO is destroyed unless location 5 enabled it.
		if (GameModeInt == 2 && StageInt >= 50 && StageInt < 60) {
			DustGO.SetActive(true);
		}else {
			
			if (LocationInt != 5) {
				Destroy (DustGO);
			}
			
		}
		
		
	}
}
