/*
 * Loading-screen animation: it can switch the canvas to screen-space-camera, then lights seven
 * arrows in turn and repeats forever.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class loadingScreen : MonoBehaviour {

   public GameObject[] Arrows;   

   public Canvas CanvasGO;
   public bool NoCanvasChange;

	void Start () 
    {

       if(NoCanvasChange == false)
       {
          CanvasGO.renderMode = RenderMode.ScreenSpaceCamera;   
       }

       StartCoroutine(ArrowsLoading());
    }

    /// <summary>
    /// One cycle lasts 0.8 seconds. Arrows 0 to 6 turn on 0.1 seconds apart, then every arrow
    /// except the first turns off, so arrow 0 stays lit after the first pass. At least seven
    /// entries are needed.
    /// </summary>
    IEnumerator ArrowsLoading()
    {
        yield return new WaitForSeconds (0.1f);
        Arrows[0].SetActive(true);
        yield return new WaitForSeconds (0.1f);
        Arrows[1].SetActive(true);
        yield return new WaitForSeconds (0.1f);
        Arrows[2].SetActive(true);
        yield return new WaitForSeconds (0.1f);
        Arrows[3].SetActive(true);
         yield return new WaitForSeconds (0.1f);
        Arrows[4].SetActive(true);
         yield return new WaitForSeconds (0.1f);
        Arrows[5].SetActive(true);
         yield return new WaitForSeconds (0.1f);
        Arrows[6].SetActive(true);
         yield return new WaitForSeconds (0.1f);

        for(int i=1; i<Arrows.Length; i++)
        {
        Arrows[i].SetActive(false);
        }

        StartCoroutine(ArrowsLoading());  
    }

   
}
