// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an empty ad request, made with
// new AdRequest.Builder().Build().
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
