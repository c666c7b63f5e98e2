// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no network; an ad is ready once
// the SDK is initialised, and showing one prints a line.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialised;

        public static void Initialize(string gameId)
        {
            initialised = true;
        }

        public static bool IsReady()
        {
            return initialised;
        }

        public static void Show()
        {
            if (initialised)
            {
                Console.WriteLine("Unity Ads: video ad shown");
            }
        }
    }
}
