// Stand-in for the ad service's ad request: the banner client takes it and asks nothing of it.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
