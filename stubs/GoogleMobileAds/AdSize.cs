// Stand-in for the ad service's banner size: the banner client takes it and asks nothing of it.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public AdSize (int width, int height)
		{
		}
	}
}
