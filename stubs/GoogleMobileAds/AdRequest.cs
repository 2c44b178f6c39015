// Stand-in for the ads SDK type that the client interfaces name; no ad is shown or loaded.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
