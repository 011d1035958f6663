// Stand-in for the ad plugin's Admob SDK: no ad service is reached. Standing in for the device, it
// prints one line for each call with the values it got, and reports through the events.
using System;
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
    }

    public class AdProperties
    {
    }

    public class Admob
    {
        public delegate void AdmobEventHandler(string eventName, string msg);

        public event AdmobEventHandler bannerEventHandler;
        public event AdmobEventHandler interstitialEventHandler;
        public event AdmobEventHandler rewardedVideoEventHandler;
        public event AdmobEventHandler nativeBannerEventHandler;

        /// <summary>
        /// Reports wait here until the game's frame runs them through UpdateCheck.
        /// </summary>
        public static Queue<Action> admobQueue = new Queue<Action>();

        static Admob instance;

        readonly HashSet<string> banners = new HashSet<string>();
        readonly HashSet<string> nativeBanners = new HashSet<string>();
        // The ad unit id of the loaded ad, null while none is ready.
        string interstitial;
        string rewardedVideo;

        public static Admob Instance()
        {
            return instance ?? (instance = new Admob());
        }

        public static void UpdateCheck()
        {
            while (admobQueue.Count > 0)
            {
                admobQueue.Dequeue()();
            }
        }

        static void Log(params object[] values)
        {
            Console.WriteLine(string.Join(" ", values));
        }

        public void initSDK(AdProperties props)
        {
            Log("initSDK", props);
        }

        public void showBannerRelative(string adUnitId, AdSize size, int position, int marginY, string instanceName)
        {
            Log("showBannerRelative", adUnitId, size, position, marginY, instanceName);
            ShowBanner(false, instanceName);
        }

        public void showBannerAbsolute(string adUnitId, AdSize size, int x, int y, string instanceName)
        {
            Log("showBannerAbsolute", adUnitId, size, x, y, instanceName);
            ShowBanner(false, instanceName);
        }

        public void removeBanner(string instanceName)
        {
            Log("removeBanner", instanceName, banners.Remove(instanceName) ? "removed" : "none shown");
        }

        public void removeAllBanner()
        {
            Log("removeAllBanner", banners.Count);
            banners.Clear();
        }

        public void showNativeBannerRelative(string adUnitId, AdSize size, int position, int marginY, string instanceName)
        {
            Log("showNativeBannerRelative", adUnitId, size, position, marginY, instanceName);
            ShowBanner(true, instanceName);
        }

        public void showNativeBannerAbsolute(string adUnitId, AdSize size, int x, int y, string instanceName)
        {
            Log("showNativeBannerAbsolute", adUnitId, size, x, y, instanceName);
            ShowBanner(true, instanceName);
        }

        public void removeNativeBanner(string instanceName)
        {
            Log("removeNativeBanner", instanceName, nativeBanners.Remove(instanceName) ? "removed" : "none shown");
        }

        public void reloadNativeBanner(string instanceName)
        {
            bool shown = nativeBanners.Contains(instanceName);
            Log("reloadNativeBanner", instanceName, shown ? "reloaded" : "none shown");
            if (shown)
            {
                admobQueue.Enqueue(() => nativeBannerEventHandler?.Invoke("onAdLoaded", instanceName));
            }
        }

        void ShowBanner(bool native, string instanceName)
        {
            (native ? nativeBanners : banners).Add(instanceName);
            admobQueue.Enqueue(() => (native ? nativeBannerEventHandler : bannerEventHandler)?.Invoke("onAdLoaded", instanceName));
        }

        public void loadInterstitial(string adUnitId)
        {
            Log("loadInterstitial", adUnitId);
            interstitial = adUnitId;
            admobQueue.Enqueue(() => interstitialEventHandler?.Invoke("onAdLoaded", adUnitId));
        }

        public bool isInterstitialReady()
        {
            return interstitial != null;
        }

        public void showInterstitial()
        {
            string adUnitId = interstitial;
            Log("showInterstitial", adUnitId ?? "not ready");
            if (adUnitId != null)
            {
                interstitial = null;
                admobQueue.Enqueue(() => interstitialEventHandler?.Invoke("onAdOpened", adUnitId));
                admobQueue.Enqueue(() => interstitialEventHandler?.Invoke("onAdClosed", adUnitId));
            }
        }

        public void loadRewardedVideo(string adUnitId)
        {
            Log("loadRewardedVideo", adUnitId);
            rewardedVideo = adUnitId;
            admobQueue.Enqueue(() => rewardedVideoEventHandler?.Invoke("onAdLoaded", adUnitId));
        }

        public bool isRewardedVideoReady()
        {
            return rewardedVideo != null;
        }

        public void showRewardedVideo()
        {
            string adUnitId = rewardedVideo;
            Log("showRewardedVideo", adUnitId ?? "not ready");
            if (adUnitId != null)
            {
                rewardedVideo = null;
                admobQueue.Enqueue(() => rewardedVideoEventHandler?.Invoke("onAdOpened", adUnitId));
                admobQueue.Enqueue(() => rewardedVideoEventHandler?.Invoke("onRewarded", adUnitId));
                admobQueue.Enqueue(() => rewardedVideoEventHandler?.Invoke("onAdClosed", adUnitId));
            }
        }
    }
}
