/*
 * Drives the level-select screen. Each frame it reads the unlockstatus PlayerPrefs value to hide
 * locks and show one skip button. A chosen level goes into the static levelnum, which
 * LevelCompletePanal reads, and then scene 2 is loaded. It subscribes to AdMob rewarded-video
 * events in Start and unsubscribes in OnDestroy. A rewarded event raises unlockstatus by one,
 * which is how SkipLevel unlocks a level.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using admob;

public class LevelSelection : MonoBehaviour
{
    public GameObject[] levels;
    public GameObject[] locks;
    public GameObject[] skips;
    public GameObject Loading;
    public static int levelnum = 0;
    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Music");
        Invoke("loadingfalse", 3f);
        Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
        Admob.Instance().rewardedVideoEventHandler += AdManager_rewardedVideoEventHandler;
        Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
    }

    void OnDestroy()
    {
        Admob.Instance().rewardedVideoEventHandler -= AdManager_rewardedVideoEventHandler;
    }

    // Update is called once per frame
    void Update()
    {
        // Uses <=, so with unlockstatus 2 the locks at indices 0, 1 and 2 are hidden. Each array
        // needs more than unlockstatus entries, or indexing throws.
        for (int i =0;i <= PlayerPrefs.GetInt("unlockstatus"); i++)
        {
            locks[i].SetActive(false);
        }
        for (int j = 0; j < PlayerPrefs.GetInt("unlockstatus"); j++)
        {
            skips[j].SetActive(false);
        }
        // Only the skip button at index unlockstatus stays visible.
        skips[PlayerPrefs.GetInt("unlockstatus")].SetActive(true);
    }

    void AdManager_rewardedVideoEventHandler(string eventName, string msg)
    {
        if (eventName == AdmobEvent.onRewarded)
        {
            Debug.Log("Rewarding player...");
            GiveReward();
        }


        Debug.Log("Event: " + eventName);
    }


    public void levelselection(int i)
    {
        levelnum = i;
        Loading.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID");
            Admob.Instance().loadInterstitial();
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
            else
            {
            }
        }
        // Loads build index 2 whatever level was chosen, so the choice reaches the level scene
        // only through levelnum.
        Application.LoadLevel(2);
    }
    void loadingfalse()
    {
        Loading.SetActive(false);
    }
    public void back()
    {
        Loading.SetActive(true);
        Application.LoadLevel(0);
    }
    public void SkipLevel()
    {
        if (Admob.Instance().isRewardedVideoReady())
        {
            Admob.Instance().showRewardedVideo();
            Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
        }
    }
    void GiveReward()
    {

        PlayerPrefs.SetInt("unlockstatus", (PlayerPrefs.GetInt("unlockstatus")+1));
    }
}
