/*
 * Shows or hides the shared MyBannerAds banner when the scene starts, depending on ComOn, and lets
 * UI calls hide it or ask the linked MyBannerAds component for a full-screen video.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class CommercialOn : MonoBehaviour
{

    public bool ComOn;
    public GameObject MyBannerCom;
    void Start()
    {
        if (ComOn)
        {

            // The null check skips the call when no banner view exists yet.
            if (MyBannerAds.bannerView != null)
            {
                MyBannerAds.bannerView.Show();
            }

        }
        else
        {
            if (MyBannerAds.bannerView != null)
            {
                MyBannerAds.bannerView.Hide();

            }
        }
    }

    public void HideBanner()
    {

        if (MyBannerAds.bannerView != null)
        {
            MyBannerAds.bannerView.Hide();
        }

    }

    public void ShowFullscreen()
    {
        MyBannerCom.GetComponent<MyBannerAds>().ShowFullScreenVideo();
    }

}
