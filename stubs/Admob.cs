// Stand-in for the AdMob Unity plugin (namespace admob): no network. Ads load once the plugin is
// initialised, showing one uses it up, banners are a set of names; what is shown prints a line.
using System;
using System.Collections.Generic;

namespace admob
{
    public enum AdPosition
    {
        TOP_LEFT,
        BOTTOM_LEFT
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class AdmobEvent
    {
        public const string onRewarded = "onRewarded";
    }

    public class Admob
    {
        static Admob instance;
        /// <summary>
        /// The banners on screen, by name.
        /// </summary>
        public readonly HashSet<string> banners = new HashSet<string>();
        bool initialised, interstitial, rewardedVideo;

        public event Action<string, string> rewardedVideoEventHandler;

        public static Admob Instance()
        {
            if (instance == null)
            {
                instance = new Admob();
            }
            return instance;
        }

        public void initAdmob(string bannerID, string fullID)
        {
            initialised = true;
        }

        public void loadInterstitial()
        {
            interstitial = interstitial || initialised;
        }

        public bool isInterstitialReady()
        {
            return interstitial;
        }

        public void showInterstitial()
        {
            if (interstitial)
            {
                interstitial = false;
                Console.WriteLine("AdMob: interstitial shown");
            }
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners.Add(instanceName);
            Console.WriteLine("AdMob: banner " + instanceName + " " + size.width + "x" + size.height + " shown at " + position);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName))
            {
                Console.WriteLine("AdMob: banner " + instanceName + " removed");
            }
        }

        public void loadRewardedVideo(string rewardedVideoID)
        {
            rewardedVideo = true;
        }

        public bool isRewardedVideoReady()
        {
            return rewardedVideo;
        }

        /// <summary>
        /// The player watches the video to the end, so the reward event follows.
        /// </summary>
        public void showRewardedVideo()
        {
            if (rewardedVideo)
            {
                rewardedVideo = false;
                Console.WriteLine("AdMob: rewarded video shown");
                if (rewardedVideoEventHandler != null)
                {
                    rewardedVideoEventHandler(AdmobEvent.onRewarded, "");
                }
            }
        }
    }
}
