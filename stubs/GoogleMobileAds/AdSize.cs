// Stand-in for the ad service's banner size: a width and a height.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public AdSize (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
	}
}
