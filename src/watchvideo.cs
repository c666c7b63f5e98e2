/*
 * Offers rewarded-video revives. Start initializes the ad SDKs, preloads a rewarded video and
 * subscribes the event handler, which OnDestroy removes. Watchvideo freezes the Player rigidbody,
 * then either pauses the game and shows the video, or shows a not-available or limit-reached
 * panel. On onRewarded, resumegame calls restart on the Player's watchvideotoresume, counts the
 * use and restores time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class watchvideo : MonoBehaviour
{
    /// <summary>
    /// Found once in Start by the Player tag, so the player object must exist when this component
    /// starts.
    /// </summary>
    public GameObject car;
    /// <summary>
    /// Counts rewarded videos already granted. Watchvideo allows a video only while this is below
    /// 2, so counts 0 and 1 pass and the third request shows exceed.
    /// </summary>
    public int video;
    public GameObject exceed;
    public GameObject notAvailablePanel;

    public GameObject canvas;
    public GameObject loadingpannal;
    // Use this for initialization
    void Start()
    {
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID");
        admob.Admob.Instance().rewardedVideoEventHandler += AdManager_rewardedVideoEventHandler;
        car = GameObject.FindGameObjectWithTag("Player");
        admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID");
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
    }

    void OnDestroy()
    {
        // Removing the handler keeps later rewarded-video events from reaching this destroyed
        // component.
        admob.Admob.Instance().rewardedVideoEventHandler -= AdManager_rewardedVideoEventHandler;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void AdManager_rewardedVideoEventHandler(string eventName, string msg)
    {
        // Only onRewarded triggers the revive; every other event is just logged below.
        if (eventName == admob.AdmobEvent.onRewarded)
        {
            Debug.Log("Rewarding player...");
           
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
            {
                admob.Admob.Instance().removeBanner("TopLeft");
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "BottomLeft");
             }
            resumegame();
        }
        Debug.Log("Event: " + eventName);

        
    }
    public void Watchvideo()
    {
            admob.Admob.Instance().removeBanner("BottomLeft");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "TopLeft");
        // Set before any branch, so the rigidbody is kinematic on every path here; restart's
        // delayed coroutine is what turns physics back on.
        car.GetComponent<Rigidbody>().isKinematic = true;
        if (video < 2)
        {
                if (admob.Admob.Instance().isRewardedVideoReady())
                {
                    Time.timeScale = 0;
                    admob.Admob.Instance().showRewardedVideo();
                    // Requests the next video right away so a later revive can have one ready.
                    admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID");
                }
                else
                {
                    notAvailablePanel.SetActive(true);
                    canvas.SetActive(false);
                }
        }
        else
        {
            exceed.SetActive(true);
            canvas.SetActive(false);
        }
    }
    void loadingfalse()
    {
        canvas.SetActive(true);
        loadingpannal.SetActive(false);

    }
    public void Back()
    {
        admob.Admob.Instance().removeBanner("TopLeft");
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "BottomLeft");
        exceed.SetActive(false);
        notAvailablePanel.SetActive(false);
    }
    void resumegame()
    {
        car.GetComponent<watchvideotoresume>().restart();
        video++;
        canvas.SetActive(false);
        Time.timeScale = 1;
    }

}
