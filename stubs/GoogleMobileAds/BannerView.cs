// Stand-in for the Google Mobile Ads banner: keeps whether it is visible, shows no ad.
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
		public void LoadAd(AdRequest request) { Visible = true; }
		public void Show() { Visible = true; }
		public void Hide() { Visible = false; }
	}
}
