/*
 * Switches two groups of scene objects between an online and an offline layout, based on
 * Application.internetReachability and saved ObscuredPrefs flags. Start does nothing once
 * NoCommercial is nonzero. Otherwise, if OfflineMode is unset it runs the connection check, which
 * also shows or hides the InternetConnectionGO prompt; if OfflineMode is set, it only swaps the
 * groups. Buttons call RetryInternetConnection to repeat the check, PlayOfflineMode to hide the
 * online group and the prompt and store the offline choice, and OpenUrlProVersion to open a store
 * page.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class OfflineMode : MonoBehaviour
{
    public GameObject InternetConnectionGO;
    public GameObject[] OnlineGO;
    public GameObject[] OfflineGO;
    void Start()
    {

        // ObscuredPrefs.GetInt returns 0 for a key never written, so a fresh install takes this
        // branch.
        if(ObscuredPrefs.GetInt("NoCommercial") == 0)
        {
            if (ObscuredPrefs.GetInt("OfflineMode") == 0)
            {

                TestInternetConnection();
            }
            else if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                for (int i = 0; i < OnlineGO.Length; i++)
                {
                    OnlineGO[i].SetActive(true);
                }
                for (int i = 0; i < OfflineGO.Length; i++)
                {
                    OfflineGO[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < OnlineGO.Length; i++)
                {
                    OnlineGO[i].SetActive(false);
                }
                for (int i = 0; i < OfflineGO.Length; i++)
                {
                    OfflineGO[i].SetActive(true);
                }

            }
        }
    }


    public void RetryInternetConnection()
    {
        TestInternetConnection();
    }

    public void TestInternetConnection()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            InternetConnectionGO.SetActive(false);
            for (int i = 0; i < OnlineGO.Length; i++)
            {
                OnlineGO[i].SetActive(true);
            }
            for (int i = 0; i < OfflineGO.Length; i++)
            {
                OfflineGO[i].SetActive(false);
            }
        }
        else
        {
            InternetConnectionGO.SetActive(true);
            for (int i = 0; i < OnlineGO.Length; i++)
            {
                OnlineGO[i].SetActive(false);
            }
            for (int i = 0; i < OfflineGO.Length; i++)
            {
                OfflineGO[i].SetActive(true);
            }

        }
    }
    public void OpenUrlProVersion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.StreetSoccerFlickPro");

    }
    public void PlayOfflineMode()
    {
        // Only OnlineGO is hidden here; OfflineGO keeps whatever state it already had.
        for (int i = 0; i < OnlineGO.Length; i++)
        {
            OnlineGO[i].SetActive(false);
        }
        InternetConnectionGO.SetActive(false);
        // Stored as 1, so the next Start skips the prompt and picks a group from the current
        // reachability alone.
        ObscuredPrefs.SetInt("OfflineMode", 1);
    }
}
