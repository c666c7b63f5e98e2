/*
 * On start, replaces the banner named Banner1 with a 300x250 top-left banner named Banner2 on the
 * loading-screen ad units. It then requests an interstitial and calls showInterstitial straight
 * away.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class loadingtop : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        admob.Admob.Instance().removeBanner("Banner1");
        admob.Admob.Instance().initAdmob("YOUR_LOADING_ADMOB_BANNER_ID", "YOUR_LOADING_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.TOP_LEFT, 0, "Banner2");
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().showInterstitial();


    }
    // Update is called once per frame
    void Update()
    {

    }




}
