// Stand-in for the Google Mobile Ads banner: keeps whether it is visible and prints when it comes up or goes away; shows no ad.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();

		AdSize()
		{
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public bool Visible { get; private set; }

		// A loaded banner shows at once.
		public void LoadAd(AdRequest request) { Show(); }
		public void Show() { if (!Visible) Debug.Log("[ad] banner shown"); Visible = true; }
		public void Hide() { if (Visible) Debug.Log("[ad] banner hidden"); Visible = false; }
	}
}
