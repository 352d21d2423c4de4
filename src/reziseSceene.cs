/*
 * Scales the main orthographic camera once in Awake by design aspect over screen aspect, so the
 * designed width stays visible. For example, a 16:9 design on a 4:3 screen grows the size by 1.78
 * / 1.33, about 1.33.
 */
using UnityEngine;

public class reziseSceene : MonoBehaviour {

    public float SetUpX;
    public float SetUpY;
    private float Dif;
    private float DifUsed; 

    void Awake () {

        float ResRatio = (float) Camera.main.pixelWidth / (float) Camera.main.pixelHeight;

        float ratio = SetUpX / SetUpY;
        ResRatio = ratio / ResRatio;

        Camera.main.orthographicSize = Camera.main.orthographicSize * ResRatio;
    }
	
	// Update is called once per frame
	void Update () {
	        
	}
}
