// Stand-in for the ads SDK type that the banner client interface names; no ad is shown or loaded.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
