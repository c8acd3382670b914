/*
 * Builds the ad banner client; the banner client it returns is always the Android implementation,
 * wired to the given listener.
 */
namespace GoogleMobileAds {
	// Intended for internal use only.
	internal class GoogleMobileAdsClientFactory {
		
		internal static GoogleMobileAds.Common.IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(
			GoogleMobileAds.Common.IAdListener listener) {
			return new GoogleMobileAds.Android.AndroidBannerClient(listener);
		}
		
	}
	
}
