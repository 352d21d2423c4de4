/*
 * Manages the player's cosmetic glasses. On start it unlocks glasses by experience, builds the
 * list of available ones and applies the saved choice; the swap methods then cycle the choice and
 * save it. Choice 0 means no glasses and hides the glasses object. Any other choice N loads the
 * texture Glasses/GlassesN from Resources onto the mesh's first material.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlassesCustom : MonoBehaviour
{

    public GameObject GlasseMesh;
    public GameObject GlassesGO;
    public List<string> AllGlasses = new List<string>();
    public List<string> AvaibleGlasses = new List<string>();
    public int GlassCounter;
    public List<int> neededEXP = new List<int>();

 
        void Start()
    {

        GlassCounter = ObscuredPrefs.GetInt("Glass");
		if(GlassCounter == 0){
			GlassesGO.SetActive(false);
		} else {
			GlassesGO.SetActive(true);
		}

        int CurrentExp = ObscuredPrefs.GetInt("Experience");
        // Each neededEXP entry i sets flag Glasses(i+1) once experience reaches it, and flags are
        // only set here, e.g. thresholds 0, 500 and 2000 with 800 experience set Glasses1 and
        // Glasses2.
        for (int i = 0; i < neededEXP.Count; i++)
        {
            if(CurrentExp>= neededEXP[i])
            {
                ObscuredPrefs.SetInt("Glasses" + (i+1).ToString(), 1);
            }


        }

        // Keeps the AllGlasses entries whose flag is set, in list order; only the resulting count
        // is used for cycling.
        for (int i = 0; i < AllGlasses.Count; i++)
        {
            if (ObscuredPrefs.GetInt("Glasses" + (i + 1).ToString()) == 1)
            {
                AvaibleGlasses.Add(AllGlasses[i]);
            }
        }
        

        Texture SkinTexture = Resources.Load("Glasses/Glasses" + GlassCounter.ToString()) as Texture;
        GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", SkinTexture);
    }
    
    public void SkinSwapLeft()
    {
        GlassCounter--;
        if(GlassCounter < 0 )
        {
            // Choices run from 0 to AvaibleGlasses.Count inclusive, so with 2 available glasses,
            // stepping left from 0 wraps to 2.
            GlassCounter = AvaibleGlasses.Count;
        }
		
		if(GlassCounter == 0){
			GlassesGO.SetActive(false);
		} else {
			GlassesGO.SetActive(true);
		}


        ObscuredPrefs.SetInt("Glass", GlassCounter);
        Texture SkinTexture = Resources.Load("Glasses/Glasses" + GlassCounter.ToString()) as Texture;
        GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", SkinTexture);
    }

    public void SkinSwapRight()
    {
        GlassCounter++;
        if (GlassCounter > AvaibleGlasses.Count)
        {
            GlassCounter = 0;
        }

		if(GlassCounter == 0){
			GlassesGO.SetActive(false);
		} else {
			GlassesGO.SetActive(true);
		}

        ObscuredPrefs.SetInt("Glass", GlassCounter);
        Texture SkinTexture = Resources.Load("Glasses/Glasses" + GlassCounter.ToString()) as Texture;
        GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", SkinTexture);
    }
}
