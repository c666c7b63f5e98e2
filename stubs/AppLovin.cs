// Stand-in for the AppLovin SDK: no network; an interstitial is preloaded once the SDK is
// initialised with a key, and showing it uses it up and prints a line.
using System;

public static class AppLovin
{
    static string sdkKey;
    static bool initialised, interstitial;

    public static void SetSdkKey(string key)
    {
        sdkKey = key;
    }

    public static void InitializeSdk()
    {
        initialised = sdkKey != null;
    }

    public static void PreloadInterstitial()
    {
        interstitial = interstitial || initialised;
    }

    public static bool HasPreloadedInterstitial()
    {
        return interstitial;
    }

    public static void ShowInterstitial()
    {
        if (interstitial)
        {
            interstitial = false;
            Console.WriteLine("AppLovin: interstitial shown");
        }
    }
}
