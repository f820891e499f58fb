/*
 * Creates an interstitial ad bound to a unit ID and, through an extension method, starts loading
 * it with a default request, so the calls chain as ConstructFullPageAdd(...).CustomBuild().
 */
using Android.Gms.Ads;
using Android.Content;

namespace trafficcdeutsch
{
    public static class AdWrapper1
    {
        // Customised add wrapper
        public static InterstitialAd ConstructFullPageAdd(Context con, string UnitID)
        {
            InterstitialAd ad = new InterstitialAd(con);
            ad.AdUnitId = UnitID;

            return ad;
        }

        public static InterstitialAd CustomBuild(this InterstitialAd ad)
        {
            AdRequest.Builder b = new AdRequest.Builder();
            ad.LoadAd(b.Build());
            return ad;
            
        }
    }
}
