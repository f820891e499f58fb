/*
 * Turns the ad SDK's overridden callbacks for loaded, closed and opened into plain C# events, so
 * callers subscribe to AdLoaded, AdClosed or AdOpened instead of subclassing; each override raises
 * its event first and then calls the base implementation.
 */
using Android.Gms.Ads;

namespace trafficcdeutsch
{
    internal class AdListener1 : AdListener
    {
        public delegate void AdLoadedEvent();
        public event AdLoadedEvent AdLoaded;

        public delegate void AdClosedEvent();
        public event AdClosedEvent AdClosed;

        public delegate void AdOpenedEvent();
        public event AdOpenedEvent AdOpened;

        public override void OnAdLoaded()
        {
            functionAdLoaded();
            base.OnAdLoaded();
        }
        public override void OnAdClosed()
        {
            functionAdClosed();
            base.OnAdClosed();
        }

        private void functionAdLoaded()
        {
            // The null check keeps a callback that has no subscribers from throwing.
            if (AdLoaded != null)
                AdLoaded();
        }

        private void functionAdClosed()
        {
            if (AdClosed != null)
                AdClosed();
        }

        public override void OnAdOpened()
        {
            if (AdOpened != null)
                AdOpened();
            base.OnAdOpened();
        }
    }
}
