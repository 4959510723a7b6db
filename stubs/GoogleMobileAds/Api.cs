// Stand-in for the Google Mobile Ads SDK (the rest of GoogleMobileAds.Api); not its own code. It
// reaches no ad network: a rewarded-video load fails with a message and no video is ever loaded,
// unless a test loads one and says whether it will be watched to the end. The banner only says that
// it loaded, showed or was destroyed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("Google Mobile Ads initialised for " + appId);
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("banner " + adUnitId + " loaded at the " + position);
        }

        public void Show()
        {
            Debug.Log("banner " + adUnitId + " shown");
        }

        public void Destroy()
        {
            Debug.Log("banner " + adUnitId + " destroyed");
        }
    }

    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();
        bool? loaded;

        public static RewardBasedVideoAd Instance => instance;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad network reached for " + adUnitId });
        }

        public bool IsLoaded()
        {
            return loaded != null;
        }

        /// <summary>Plays the loaded video: opened, started, rewarded when watched to the end, closed.</summary>
        public void Show()
        {
            bool? end = loaded;
            loaded = null;
            if (end == null)
            {
                return;
            }
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            if (end == true)
            {
                OnAdRewarded?.Invoke(this, new Reward());
            }
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>For tests only: one video is loaded, watched to the end or not when shown.</summary>
        public void MakeLoadedForTest(bool watchedToEnd)
        {
            loaded = watchedToEnd;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
