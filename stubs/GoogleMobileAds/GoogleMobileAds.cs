// Stand-in for the Google Mobile Ads SDK (not Google's): an ad service is not rebuilt here.
// An interstitial loads at once, and showing it prints a line.
using EngineStandIn;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Engine.Print("Ad shown: interstitial " + adUnitId);
            loaded = false;
        }

        public void Destroy()
        {
            loaded = false;
            Engine.Print("Ad destroyed: interstitial " + adUnitId);
        }
    }
}
