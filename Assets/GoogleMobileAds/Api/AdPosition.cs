/*
 * Lists the two screen edges where a banner ad can be anchored.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top, 
        Bottom
    }
}
