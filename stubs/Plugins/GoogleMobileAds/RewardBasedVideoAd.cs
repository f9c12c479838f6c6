// Stand-in for the ads plug-in's rewarded video: loads at once, and when shown reports its reward and closes.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest() { }

        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    // Events are raised synchronously on the caller's thread.
    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        // The reward the ad unit is set up to give (on the real service this is configured per ad unit).
        public string RewardType = "Reward";
        public double RewardAmount = 1;

        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<Reward> OnAdRewarded;

        private string loadedUnit;

        private RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loadedUnit = request == null || string.IsNullOrEmpty(adUnitId) ? null : adUnitId;
        }

        public bool IsLoaded()
        {
            return loadedUnit != null;
        }

        // Showing uses up the loaded ad: it plays to the end, rewards and closes.
        public void Show()
        {
            if (loadedUnit == null)
                return;
            loadedUnit = null;
            OnAdRewarded?.Invoke(this, new Reward { Type = RewardType, Amount = RewardAmount });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
