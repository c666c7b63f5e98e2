/*
 * On start, sets up the AdMob banner and interstitial plus the Unity Ads, Heyzap and AppLovin
 * SDKs, swapping the "Banner1" banner for a 300x250 "Banner2", then loads scene index 1 at once.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using Heyzap;
using admob;

public class Loading : MonoBehaviour
{
    

    void Awake()
    {
     
    }


    // Use this for initialization
    void Start()
    {
        Admob.Instance().removeBanner("Banner1");
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
       
        Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_LEFT, 0, "Banner2");
        Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
       
        // This runs in the same frame after all the ad setup calls, so those SDKs have been
        // started before the next scene loads.
        Application.LoadLevel(1);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void LoadNextScene()
    {

        Application.LoadLevel(1);

    }




}
