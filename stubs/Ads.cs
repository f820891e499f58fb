// Plain stand-in for the Play Services ads SDK (Android.Gms.Ads): no ad service is reached. Loading
// reports loaded to the listener; showing prints the ad and reports opened, then closed.
using System;
using Android.Content;

namespace Android.Gms.Ads
{
    public abstract class AdListener
    {
        public virtual void OnAdLoaded()
        {
        }

        public virtual void OnAdOpened()
        {
        }

        public virtual void OnAdClosed()
        {
        }
    }

    public class AdRequest
    {
        private AdRequest()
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

    public class InterstitialAd
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }

        public void LoadAd(AdRequest request)
        {
            AdListener?.OnAdLoaded();
        }

        public void Show()
        {
            Console.WriteLine("Ad " + AdUnitId + " opened");
            AdListener?.OnAdOpened();
            Console.WriteLine("Ad " + AdUnitId + " closed");
            AdListener?.OnAdClosed();
        }
    }
}
