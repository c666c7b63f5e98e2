/*
 * Loading scene that starts the ad SDKs and then moves on. Awake replaces banner Banner1 with a
 * 300x250 Banner2. Start initializes AdMob again, requests interstitials from each network, then
 * loads scene 2.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;


public class newloading : MonoBehaviour {
    void Awake(){
        admob.Admob.Instance().removeBanner("Banner1");
        admob.Admob.Instance().initAdmob("YOUR_LOADING_ADMOB_BANNER_ID", "YOUR_LOADING_ADMOB_INTERSTITIAL_ID");

        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.TOP_LEFT, 0, "Banner2");
    }
    // Use this for initialization
    void Start () {
        admob.Admob.Instance().initAdmob("YOUR_LOADING_ADMOB_BANNER_ID", "YOUR_LOADING_ADMOB_INTERSTITIAL_ID");

		admob.Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_LOADING_GAME_ID");
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_LOADING_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        // No delay or readiness check comes before this call, so the scene changes on its first
        // frame whether or not any ad has loaded.
        Application.LoadLevel(2);
    }
	
	// Update is called once per frame
	void Update () {
	}
    void LoadNextScene()
    {
        Application.LoadLevel(1);
    }
}
