/*
 * Runs a gameplay level. Awake and Start activate the chosen stage, bike, skybox and cameras, and
 * while ADSUNLOCK is 0 they start the ad SDKs. The public methods are UI handlers for pause,
 * resume, restart, home and next; they coordinate Time.timeScale, AudioListener.volume, a loading
 * panel and banner placement. Delays use Invoke, which counts scaled time. During play a standard
 * banner named TopLeft sits top-left; while paused a 300x250 banner named BottomLeft sits
 * bottom-left.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class levelmanagar : MonoBehaviour
{
    /// <summary>
    /// Indexed by LevelSelection.levelnum - 1, and Start activates one stage.
    /// </summary>
    public GameObject[] Stages;
    public Material[] skyboxes;
    public GameObject pausepannal;
    public GameObject loadingpannal;
    public GameObject StartCamera, MainCamera;
    public GameObject door;
    public GameObject control;
    public GameObject heli, plane, start;
    public GameObject[] bikes;
    // Use this for initialization
    void Awake()
    {

        plane.SetActive(true);
        start.SetActive(true);
        Invoke("MainCam", 0f);
        // An ADSUNLOCK of 0 means ads are on. GetInt also returns 0 when the key was never saved,
        // and any other value skips every ad call guarded by this check.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
            Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
            Heyzap.HZInterstitialAd.Fetch();
            admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
            admob.Admob.Instance().loadInterstitial();
            // With ads off this Invoke is skipped, so the loading panel keeps its starting state
            // until a later call changes it.
            Invoke("loadingfalse2", 1f);
        }

    }
    void Start()
    {

        Time.timeScale = 1;
        AudioListener.volume = 1;
        gameObject.GetComponent<AudioSource>().volume = 0.2f;
        // levelnum is 1-based, so level 1 activates Stages[0]. A value of 0, or one beyond
        // Stages.Length, throws IndexOutOfRangeException.
        Stages[LevelSelection.levelnum - 1].SetActive(true);
        // The integer overload of Random.Range excludes its maximum, so i is 1, 2 or 3 with equal
        // chance, picking skyboxes[0] to skyboxes[2].
        int i=UnityEngine.Random.Range(1, 4);
        if (i == 1)
        {
            RenderSettings.skybox = skyboxes[0];
        }
        else if(i==2)
        {
            RenderSettings.skybox = skyboxes[1];
        }
        else if(i==3)
        {
            RenderSettings.skybox = skyboxes[2];
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
    void MainCam()
    {
        door.GetComponent<Animator>().enabled = true;
        MainCamera.SetActive(true);
        StartCamera.SetActive(false);
        control.SetActive(true);
        bikes[BikeSelectionScript.bikenum - 1].SetActive(true);
    }
    public void Resume()
    {
        // A pause's pending loadingfalse would stop the resumed game again.
        CancelInvoke("loadingfalse");
        loadingpannal.SetActive(true);
        // At 0.1, the 0.07 second Invoke below takes about 0.7 real seconds, after which
        // loadingfalse2 restores full speed and sound and hides the panel.
        Time.timeScale = 0.1f;
        pausepannal.SetActive(false);

        admob.Admob.Instance().removeBanner("BottomLeft");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "TopLeft");
        Invoke("loadingfalse2",0.07f);
    }
    void loadingfalse2()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        loadingpannal.SetActive(false);
    }
    public void Pause()
    {
        // Zero stops physics, animation and Invoke timers. With ads unlocked it stays 0, because
        // the block below is skipped.
        Time.timeScale = 0;
        AudioListener.volume = 0;
        pausepannal.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            loadingpannal.SetActive(true);
            // Unity Ads is tried first, and the AdMob interstitial is shown only when Unity Ads
            // has nothing ready. If neither is ready, no ad appears.
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
            }
            else
            {
            }
            // Raised from 0 because Invoke does not advance at timeScale 0. At 0.1, the 0.12
            // second delay takes about 1.2 real seconds, and loadingfalse sets it back to 0.
            Time.timeScale = 0.1f;
            Invoke("loadingfalse", 0.12f);
            // Banner names are the keys for removeBanner: Resume, Restart and Next later remove
            // BottomLeft and show TopLeft again.
            admob.Admob.Instance().removeBanner("TopLeft");
            admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "BottomLeft");
    
        }
    }
    void loadingfalse()
    {
        Time.timeScale = 0;
        loadingpannal.SetActive(false);
    }
    public void Restart()
    {
        Time.timeScale = 1;
        loadingpannal.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
            admob.Admob.Instance().loadInterstitial();
            // loadInterstitial was only just requested, so this shows an interstitial only if one
            // is already ready; otherwise the scene changes with no ad.
            if (admob.Admob.Instance().isInterstitialReady())
            {

                admob.Admob.Instance().showInterstitial();
            }
            else
            {

            }

            admob.Admob.Instance().removeBanner("BottomLeft");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "TopLeft");
        }
        // Reloads scene index 3 with levelnum unchanged, so the same level restarts.
        Application.LoadLevel(3);
    }
    public void Home()
    {
        Time.timeScale = 1;
        loadingpannal.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
            admob.Admob.Instance().loadInterstitial();
            if (admob.Admob.Instance().isInterstitialReady())
            {

                admob.Admob.Instance().showInterstitial();
            }
            else
            {

            }
            admob.Admob.Instance().removeBanner("BottomLeft");
        }
        Application.LoadLevel(0);
    }
    public void Next()
    {
        Time.timeScale = 1;
        loadingpannal.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
            admob.Admob.Instance().loadInterstitial();
            if (admob.Admob.Instance().isInterstitialReady())
            {

                admob.Admob.Instance().showInterstitial();
            }
            else
            {

            }
            admob.Admob.Instance().removeBanner("BottomLeft");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "TopLeft");
        }
        // Level 30 is the last. For levels 1 to 29, levelnum is incremented before scene 3
        // reloads, so 29 becomes 30. At 30 or above the value stays and scene 1 loads instead.
        if (LevelSelection.levelnum < 30)
        {
            LevelSelection.levelnum = LevelSelection.levelnum + 1;
            Application.LoadLevel(3);
        }
        else
        {
            Application.LoadLevel(1);
        }
    }
    public void OpenUrl(string s)
    {
        Application.OpenURL(s);
    }


}
