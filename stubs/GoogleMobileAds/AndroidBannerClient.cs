// Stand-in for the ad service's Android banner client: there is no ad network here, so every load
// tells the listener that no ad could load, and the view calls do nothing.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		private readonly IAdListener listener;

		public AndroidBannerClient (IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd (AdRequest request)
		{
			listener.FireAdFailedToLoad ("No ad network");
		}

		public void ShowBannerView ()
		{
		}

		public void HideBannerView ()
		{
		}

		public void DestroyBannerView ()
		{
		}
	}
}
