/*
 * Holds two helpers for full-page ads. ConstructFullPageAd creates an interstitial bound to a
 * context and ad unit ID, and CustomBuild starts loading it with a default request and returns it
 * for chaining.
 */
using Android.Content;
using Android.Gms.Ads;

namespace lebendeutschbutton
{
    public static class AdWrapper1
    {
        public static InterstitialAd ConstructFullPageAd(Context con, string UnitID)
        {
            var ad = new InterstitialAd(con);
            ad.AdUnitId = UnitID;
            return ad;
        }

        public static InterstitialAd CustomBuild(this InterstitialAd ad)
        {
            var requestBuilder = new AdRequest.Builder();
            ad.LoadAd(requestBuilder.Build());
            return ad;
        }
    }
}
