// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): the native ad loader, which src/
// only declares a field of.
namespace GoogleMobileAds.Api
{
    public class AdLoader
    {
        AdLoader()
        {
        }
    }
}
