// Stand-in for the Heyzap ads SDK: no network; an interstitial is fetched once the SDK is started,
// and showing it uses it up and prints a line.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        internal static bool started;

        public static void Start(string publisherId, int options)
        {
            started = true;
        }
    }

    public static class HZInterstitialAd
    {
        static bool available;

        public static void Fetch()
        {
            available = available || HeyzapAds.started;
        }

        public static bool IsAvailable()
        {
            return available;
        }

        public static void Show()
        {
            if (available)
            {
                available = false;
                Console.WriteLine("Heyzap: interstitial shown");
            }
        }
    }
}
