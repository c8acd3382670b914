// Stand-in for the ad service's Android banner client: it keeps its listener and its view's state;
// there is no ad network here, so every load tells the listener that no ad could load.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		private readonly IAdListener listener;
		internal string adUnitId;
		internal AdSize adSize;
		internal AdPosition position;
		internal bool created;
		internal bool shown;

		public AndroidBannerClient (IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
			created = true;
			shown = true;
		}

		public void LoadAd (AdRequest request)
		{
			listener.FireAdFailedToLoad ("No ad network");
		}

		public void ShowBannerView ()
		{
			shown = created;
		}

		public void HideBannerView ()
		{
			shown = false;
		}

		public void DestroyBannerView ()
		{
			created = false;
			shown = false;
		}
	}
}
