/*
 * Turns the Google Mobile Ads listener callbacks into C# events. Each override raises its matching
 * event when a handler is attached, then calls the base method, so callers such as
 * ShowInterstitial can react to a load with a lambda.
 */
namespace lebendeutschbutton
{
    internal class AdListener1 : Android.Gms.Ads.AdListener
    {
        public delegate void AdLoadedEvent();
        public delegate void AdClosedEvent();
        public delegate void AdOpenedEvent();

        public event AdLoadedEvent AdLoaded;
        public event AdClosedEvent AdClosed;
        public event AdOpenedEvent AdOpened;

        public override void OnAdLoaded()
        {
            if (AdLoaded != null)
                AdLoaded();
            base.OnAdLoaded();
        }

        public override void OnAdClosed()
        {
            if (AdClosed != null)
                AdClosed();
            base.OnAdClosed();
        }

        public override void OnAdOpened()
        {
            if (AdOpened != null)
                AdOpened();
            base.OnAdOpened();
        }
    }
}
