/*
 * Sets the stage's day or night look once at start from saved prefs, and holds a lightning
 * sequence that repeats itself as a coroutine. Start works out a weather value from the saved
 * weather, game mode and target-score stage. It then keeps one set of scene objects, destroys the
 * other, tints the character's cloth material and turns on rain, wind or dust for some stages. The
 * YourPlayer rule matches Your_Player_Ingame: 0 and 1 pick that index, and any higher value falls
 * back to 0.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class WeatherScript : MonoBehaviour {

    public GameObject[] DayGOs; 

    public GameObject[] SunSetGOs;  
    public GameObject[] LightningBoltGOs;  
    public GameObject[] LightsOfBolGO;

    public GameObject[] End_Start_GO_NIGHT;    
    public GameObject[] End_Start_GO_DAY;

    public Material[] Cloth_Material;
    
    public GameObject BallGO;
    public GameObject PlayerGO;
    public GameObject StrongWindGO;
    public GameObject Normal_Rain_GO;
    public GameObject Dust_GO;

    // Use this for initialization
    void Start () {
        
        // A value of 0 takes the day branch below; any other value takes the sunset/night branch.
        int Weather = ObscuredPrefs.GetInt("Weather");

        int GameMode = ObscuredPrefs.GetInt("GameMode");

        int Stage = ObscuredPrefs.GetInt("TargetScoreStage");

        if(GameMode ==100)
        {
            Weather = 0;
        }

        // These overrides run in order. Mode 100 always ends up as day. In mode 2 the stage
        // decides: stages 50 to 59 force day plus dust, stages 60 and above force night, and below
        // stage 50 the saved value stands.
        if(GameMode == 2 && Stage >= 50 && Stage < 60)
        {
            Weather = 0;
            if(Dust_GO)
            {
                Dust_GO.SetActive(true);
            }
        }

        if(GameMode == 2 && Stage >= 60)
        {
            Weather = 1;
        }

        if(Weather == 0)
        {

            for(int i=0; i<SunSetGOs.Length; i++)
            {            
               if(SunSetGOs[i])
               {
                  // The look that is not used is destroyed, not just hidden, so it cannot be
                  // switched back on later in this scene. The null checks skip entries that are
                  // already gone.
                  Destroy(SunSetGOs[i]);
               }              
           }

            int GetPlayer = ObscuredPrefs.GetInt("YourPlayer");
            if(GetPlayer <=1)
            {
                // Setting color on the material itself changes every renderer that shares that
                // material.
                Cloth_Material[GetPlayer].color = Color.white;
            }
            else
            {
                Cloth_Material[0].color = Color.white;
            }

            for(int i=0; i<DayGOs.Length; i++)
            {
                DayGOs[i].SetActive(true);
            }

            // The ShadowProjector components are removed only in daylight; the night branch keeps
            // them.
            Destroy(BallGO.GetComponent<ShadowProjector>());
            Destroy(PlayerGO.GetComponent<ShadowProjector>());

        }
        else
        {
 
            for(int i=0; i<DayGOs.Length; i++)
            {
                if(DayGOs[i])
                {
                 Destroy(DayGOs[i]);
                }
            }               
           
           for(int i=0; i<SunSetGOs.Length; i++)
           {
               SunSetGOs[i].SetActive (true);
           }        

           // Mode 2 night stages 60 to 69 get normal rain, and stages 70 and up get strong wind. A
           // saved night below stage 50 gets neither.
           if(GameMode == 2)
           {

               if(Stage >=60 && Stage < 70)
               {
                   Normal_Rain_GO.SetActive(true);
               }            
               if(Stage >=70)
               {              
                   StrongWindGO.SetActive(true);
               }

           }

            int GetPlayer = ObscuredPrefs.GetInt("YourPlayer");
            if(GetPlayer <=1)
            {
                // Night tints the same cloth gray instead of white.
                Cloth_Material[GetPlayer].color = Color.gray;
            }
            else
            {
                Cloth_Material[0].color = Color.gray;
            }

        }

        // Both end/start object sets are switched off whichever weather was chosen.
        for(int i=0; i<End_Start_GO_NIGHT.Length; i++)
        {
            if(End_Start_GO_NIGHT[i])
            {
            End_Start_GO_NIGHT[i].SetActive (false);
            }
        }

        for(int i=0; i<End_Start_GO_DAY.Length; i++)
        {
            if(End_Start_GO_DAY[i])
            {
            End_Start_GO_DAY[i].SetActive (false);
            }
        }
        
    }

    /// <summary>
    /// Plays a fixed lightning sequence of about 18 seconds (3.5 + 0.15 + 3.5 + 0.15 + 2.5 + 1.6 +
    /// 4 + 0.15 + 2.25 + 0.15). It needs at least two bolt objects, each with a ParticleSystem, and
    /// four light objects, each with an Animator that has a LightinBlizzard state.
    /// </summary>
    IEnumerator Weather_Blizzard(float waitTime)
    {
        yield return new WaitForSeconds(3.5f);
              
        LightningBoltGOs[0].SetActive (true);          
        LightningBoltGOs[0].GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.15f);
              
        LightsOfBolGO[0].GetComponent<Animator>().gameObject.SetActive (true);
        LightsOfBolGO[0].GetComponent<Animator>().Play("LightinBlizzard");

        yield return new WaitForSeconds(3.5f);

        LightningBoltGOs[1].SetActive (true);           
        LightningBoltGOs[1].GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.15f);

        LightsOfBolGO[1].GetComponent<Animator>().gameObject.SetActive (true);
        LightsOfBolGO[1].GetComponent<Animator>().Play("LightinBlizzard");

        yield return new WaitForSeconds(2.5f);       
         
        LightsOfBolGO[2].GetComponent<Animator>().gameObject.SetActive (true);
        LightsOfBolGO[2].GetComponent<Animator>().Play("LightinBlizzard");

        yield return new WaitForSeconds(1.6f);     

        LightsOfBolGO[3].GetComponent<Animator>().gameObject.SetActive (true);
        LightsOfBolGO[3].GetComponent<Animator>().Play("LightinBlizzard");

        yield return new WaitForSeconds(4f);
        LightningBoltGOs[0].SetActive (true); 
        LightningBoltGOs[0].GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.15f);
       
        LightsOfBolGO[1].GetComponent<Animator>().Play("LightinBlizzard");
        LightsOfBolGO[1].GetComponent<Animator>().gameObject.SetActive (true);

        yield return new WaitForSeconds(2.25f);
       
       
        LightningBoltGOs[1].SetActive (true);           
        LightningBoltGOs[1].GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.15f);

        LightsOfBolGO[2].GetComponent<Animator>().Play("LightinBlizzard");
        LightsOfBolGO[2].GetComponent<Animator>().gameObject.SetActive (true);

        // The new copy is started, not yielded, so this one ends here and only one copy runs at a
        // time. The new copy's first 3.5 second wait becomes the gap between loops.
        StartCoroutine(Weather_Blizzard(4f));

    }


}
