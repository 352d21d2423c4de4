/*
 * Scales each listed object once at start by the 720:1280 reference aspect divided by the camera's
 * aspect, multiplying its current local scale.
 */
using UnityEngine;

public class ReScaleGO : MonoBehaviour {

	public GameObject[] RescaleGOS;

	// Use this for initialization
	void Start () {

		float originalWidth = 720f;  // your original width
		float originalHeight = 1280f; // your original height
		
		float ResWidth = Camera.main.pixelWidth;
		float ResHeight = Camera.main.pixelHeight;

		float ResRatio = ResWidth / ResHeight;


		
		
		float ratio = originalWidth / originalHeight;
		// Example: a 1080x2160 view gives 0.5625 / 0.5 = 1.125, so narrower screens enlarge
		// objects.
		ResRatio = ratio / ResRatio;



		for (int i = 0; i < RescaleGOS.Length; i++) {

			RescaleGOS[i].transform.localScale = RescaleGOS[i].transform.localScale * ResRatio;
		
		}


	}
	
	void Update () {
	
	}

}
