// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), which no registry serves for this
// build. There is no ad network: a load succeeds at once, and Show prints that the interstitial was shown.
using System;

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

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("interstitial " + adUnitId + " shown");
        }

        public void Destroy()
        {
            loaded = false;
        }
    }
}
