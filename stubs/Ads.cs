// Stand-in for Google Mobile Ads (Android.Gms.Ads, Android.Gms.Ads.Reward): nothing is fetched. A load
// succeeds unless a test has turned MobileAds.Fill off; Show plays the ad as a line of the host's output.
// On a device these come from the real Xamarin.GooglePlayServices.Ads bindings.
using Android.Content;
using Android.Gms.Ads.Reward;
using Android.Views;
using Stubs;

namespace Android.Gms.Ads
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdListener
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdClosed() { }
        public virtual void OnAdOpened() { }
    }

    public class AdView : View
    {
        /// <summary>
        /// This stub does nothing here, while the real AdView requests and displays a banner.
        /// </summary>
        public void LoadAd(AdRequest request) { }
    }

    public class InterstitialAd
    {
        public InterstitialAd(Context context) { }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            // The load is decided and reported within this call, while the real SDK loads
            // asynchronously and calls OnAdLoaded later. No failure callback is raised here.
            IsLoaded = MobileAds.Fill;
            if (IsLoaded) AdListener?.OnAdLoaded();
        }

        public void Show()
        {
            // Instead of showing a full-screen ad for the user to dismiss, this stub writes a line
            // and fires opened and then closed at once.
            Host.Current.Out.WriteLine("[interstitial ad]");
            AdListener?.OnAdOpened();
            AdListener?.OnAdClosed();
        }
    }

    public static class MobileAds
    {
        // whether ad requests are filled; only a test turns it off
        public static bool Fill = true;

        public static void Initialize(Context context, string applicationCode) { }

        public static IRewardedVideoAd GetRewardedVideoAdInstance(Context context)
        {
            return new RewardedVideoAd();
        }
    }

    class RewardedVideoAd : IRewardedVideoAd
    {
        public IRewardedVideoAdListener RewardedVideoAdListener { get; set; }
        public bool IsLoaded { get; private set; }
        public void Pause() { }
        public void Resume() { }

        public void LoadAd(string adUnitId, AdRequest request)
        {
            IsLoaded = MobileAds.Fill;
            if (IsLoaded) RewardedVideoAdListener.OnRewardedVideoAdLoaded();
            else RewardedVideoAdListener.OnRewardedVideoAdFailedToLoad(3);
        }

        // a loaded video is watched to its end
        public void Show()
        {
            if (!IsLoaded) return;
            IsLoaded = false;
            Host.Current.Out.WriteLine("[rewarded video ad]");
            RewardedVideoAdListener.OnRewardedVideoAdOpened();
            RewardedVideoAdListener.OnRewardedVideoStarted();
            RewardedVideoAdListener.OnRewardedVideoCompleted();
            RewardedVideoAdListener.OnRewarded(new RewardItem());
            RewardedVideoAdListener.OnRewardedVideoAdClosed();
        }
    }

    class RewardItem : IRewardItem { }
}

namespace Android.Gms.Ads.Reward
{
    public interface IRewardItem { }

    public interface IRewardedVideoAd
    {
        IRewardedVideoAdListener RewardedVideoAdListener { get; set; }
        bool IsLoaded { get; }
        void LoadAd(string adUnitId, AdRequest request);
        void Show();
        void Pause();
        void Resume();
    }

    public interface IRewardedVideoAdListener
    {
        void OnRewarded(IRewardItem reward);
        void OnRewardedVideoAdClosed();
        void OnRewardedVideoAdFailedToLoad(int errorCode);
        void OnRewardedVideoAdLeftApplication();
        void OnRewardedVideoAdLoaded();
        void OnRewardedVideoAdOpened();
        void OnRewardedVideoCompleted();
        void OnRewardedVideoStarted();
    }
}
