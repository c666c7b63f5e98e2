/*
 * Awards the finished level's coins on start, pauses the game, and, unless ads are unlocked, shows
 * a full-screen ad and moves the banner.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class COmpleteAds : MonoBehaviour {

	public Text coins;
	public string[] Coins;
	public GameObject loadingpannal;

	// Use this for initialization
	void Start () {

		// Coins is indexed from zero, so level 1 reads Coins[0]; each entry must parse as an
		// integer.
		coins.text = Coins [LevelSelection.levelnum - 1];

		int levelCoins = System.Convert.ToInt32(Coins [LevelSelection.levelnum - 1]);

		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + levelCoins);
		
		Time.timeScale=0;

		
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			
			if(Advertisement.IsReady())
			{
				// Invoke runs on scaled time and would never fire at scale 0, so at 0.1 the 0.12 s
				// delay passes in about 1.2 real seconds.
				Time.timeScale=0.1f;
				loadingpannal.SetActive(true);
				Advertisement.Show();
				Invoke("loadingfalse",0.12f);
			}
			
			else if(admob.Admob.Instance().isInterstitialReady())
			{
				Time.timeScale=0.1f;
				loadingpannal.SetActive(true);
				admob.Admob.Instance().showInterstitial();
				Invoke("loadingfalse",0.12f);
			}
			else
			{
			}
			admob.Admob.Instance().removeBanner("TopLeft");
			admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250), admob.AdPosition.BOTTOM_LEFT, 0, "BottomLeft");
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void loadingfalse()
	{
		loadingpannal.SetActive(false);
	}


}
