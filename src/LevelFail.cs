/*
 * Handles the Player hitting a fail trigger. The static death flag lets only the first hit count;
 * that hit freezes time, shows the fail panel and mutes audio. Unless ADSUNLOCK is set, it tries
 * one interstitial from Unity Ads, then Heyzap, then AdMob, and afterwards replaces the AdMob
 * banner with a bottom-left one.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class LevelFail : MonoBehaviour {
    public GameObject failpannal;
    public GameObject loadingpannal;
    public static bool death = false;
    // Use this for initialization
    void Start () {
        // Resets the static flag at each scene start, because static fields keep their values
        // across scene loads.
        death = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if ((other.CompareTag("Player"))&&(!death))
        {
            death = true;
            Time.timeScale = 0;
            failpannal.SetActive(true);
            AudioListener.volume = 0f;
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
            {
                if (Advertisement.IsReady())
                {
                    // Sets timeScale to 0.1 rather than leaving it at 0 so the 0.12-second Invoke
                    // that hides the loading panel can elapse. Invoke uses scaled time, so this
                    // takes about 1.2 real seconds and would never fire at 0.
                    Time.timeScale = 0.1f;
                    loadingpannal.SetActive(true);
                    Advertisement.Show();
                    Invoke("loadingfalse", 0.12f);
                }
                else if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Time.timeScale = 0.1f;
                    loadingpannal.SetActive(true);
                    Heyzap.HZInterstitialAd.Show();
                    Invoke("loadingfalse", 0.12f);

                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    Time.timeScale = 0.1f;
                    loadingpannal.SetActive(true);
                    admob.Admob.Instance().showInterstitial();
                    Invoke("loadingfalse", 0.12f);
                }
                else
                {
                    
                }
                admob.Admob.Instance().removeBanner("TopLeft");
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "BottomLeft");

            }
        }
    }
    void loadingfalse()
    {
        loadingpannal.SetActive(false);
    }
}
