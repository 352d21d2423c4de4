/*
 * Show deactivates each non-null HideGameObjectsGO entry and then activates every ShowGameObjectGO
 * entry. TimeFreeze and NoTimeFreeze stop or restore the global time scale.
 */
using UnityEngine;

public class ShowGameObject : MonoBehaviour
{
	public GameObject[] ShowGameObjectGO;
	public GameObject[] HideGameObjectsGO;

	public void Show(){
		for(int i=0;i<HideGameObjectsGO.Length;i++){
			if(HideGameObjectsGO[i]){
				HideGameObjectsGO[i].SetActive(false);
			}
		}
		for(int i=0;i<ShowGameObjectGO.Length;i++){
		
			ShowGameObjectGO[i].SetActive(true);
		}
		

	}

	public void TimeFreeze(){
		Time.timeScale = 0;
	}

	public void NoTimeFreeze(){
		Time.timeScale = 1f;
	}

}
