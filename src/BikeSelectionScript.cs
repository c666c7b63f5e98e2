/*
 * Drives a bike selection screen where one entry of Bikes is expected to be active, with the
 * Details entry at the same index shown beside it. Next and Prev rotate that pair. Update polls it
 * every frame to choose between the play and buy buttons from saved unlock flags. BuyBike spends
 * saved TotalCoins to set those flags, and Play stores the choice in bikenum before loading
 * another scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class BikeSelectionScript : MonoBehaviour {

	/// <summary>
	/// Bikes and Details are indexed in parallel and need at least four entries; each method tests
	/// indices 0 to 3 in order and acts on the first active one.
	/// </summary>
	public GameObject[] Bikes;
	public GameObject[] Details;

	public GameObject Loading;

	public GameObject shoppannal;

	public GameObject lockbutton;
	public GameObject play;
	public GameObject buy;
	public Text buytext;
	public Text totalcoins;

	/// <summary>
	/// Holds the chosen bike as 1 to 4, one more than its index in Bikes; being static, it keeps
	/// its value after Play loads the next scene.
	/// </summary>
	public static int bikenum=0;

	// Use this for initialization
	void Start () {
		// Restores normal speed in case a previous scene left the game paused or slowed.
		Time.timeScale=1;
	
		gameObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Music");

		Invoke ("loadingfalse", 3);
	}
	
	// Update is called once per frame
	void Update () {
	
		totalcoins.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();

		// Bikes[0] needs no flag and is always playable; the others read Bike2 to Bike4, where 1
		// means bought, and show the same prices that BuyBike subtracts.
		if(Bikes[0].activeSelf)
		{
			lockbutton.SetActive(false);
			play.SetActive(true);
			buy.SetActive(false);
		}
		else if(Bikes[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("Bike2")==1)
			{
				lockbutton.SetActive(false);
				play.SetActive(true);
				buy.SetActive(false);
			}
			else
			{
				lockbutton.SetActive(true);
				play.SetActive(false);
				buy.SetActive(true);
				buytext.text="Buy for 5K";
			}

		}

		else if(Bikes[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("Bike3")==1)
			{
				lockbutton.SetActive(false);
				play.SetActive(true);
				buy.SetActive(false);
			}
			else
			{
				lockbutton.SetActive(true);
				play.SetActive(false);
				buy.SetActive(true);
				buytext.text="Buy for 10K";
			}
		}

		else if(Bikes[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("Bike4")==1)
			{
				lockbutton.SetActive(false);
				play.SetActive(true);
				buy.SetActive(false);
			}
			else
			{
				lockbutton.SetActive(true);
				play.SetActive(false);
				buy.SetActive(true);
				buytext.text="Buy for 20K";
			}
		}
		else
		{}


	}

	void loadingfalse()
	{
		Loading.SetActive (false);
	}

	/// <summary>
	/// Steps forward and wraps from index 3 back to 0, hiding the current bike and details before
	/// showing the next; if none is active, nothing changes.
	/// </summary>
	public void Next()
	{
		if(Bikes[0].activeSelf)
		{
			Bikes[0].SetActive(false);
			Bikes[1].SetActive(true);
			Details[0].SetActive(false);
			Details[1].SetActive(true);
		}
		else if(Bikes[1].activeSelf)
		{
			Bikes[1].SetActive(false);
			Bikes[2].SetActive(true);
			Details[1].SetActive(false);
			Details[2].SetActive(true);
		}
		else if(Bikes[2].activeSelf)
		{
			Bikes[2].SetActive(false);
			Bikes[3].SetActive(true);
			Details[2].SetActive(false);
			Details[3].SetActive(true);			
		}
		else if(Bikes[3].activeSelf)
		{
			Bikes[3].SetActive(false);
			Bikes[0].SetActive(true);
			Details[3].SetActive(false);
			Details[0].SetActive(true);		
		}
		else
		{}

	}

	/// <summary>
	/// Mirror of Next, stepping backward and wrapping from index 0 to 3.
	/// </summary>
	public void Prev()
	{
		if(Bikes[0].activeSelf)
		{
			Bikes[0].SetActive(false);
			Bikes[3].SetActive(true);
			Details[0].SetActive(false);
			Details[3].SetActive(true);
		}

		
		else if(Bikes[1].activeSelf)
		{
			Bikes[1].SetActive(false);
			Bikes[0].SetActive(true);
			Details[1].SetActive(false);
			Details[0].SetActive(true);
		}
		else if(Bikes[2].activeSelf)
		{
			Bikes[2].SetActive(false);
			Bikes[1].SetActive(true);
			Details[2].SetActive(false);
			Details[1].SetActive(true);			
		}
		else if(Bikes[3].activeSelf)
		{
			Bikes[3].SetActive(false);
			Bikes[2].SetActive(true);
			Details[3].SetActive(false);
			Details[2].SetActive(true);		
		}
		else
		{}
	}

	/// <summary>
	/// Maps the active index to bikenum. Unless ADSUNLOCK is nonzero, it shows an interstitial only
	/// if one reports ready. It then loads scene 3.
	/// </summary>
	public void Play()
	{
		Loading.SetActive (true);

		if(Bikes[0].activeSelf)
		{
			bikenum=1;
		}
		else if(Bikes[1].activeSelf)
		{
			bikenum=2;
		}
		else if(Bikes[2].activeSelf)
		{
			bikenum=3;
		}
		else if(Bikes[3].activeSelf)
		{
			bikenum=4;
		}
		else
		{}

		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().initAdmob("YOUR_AD_UNIT_ID_1","YOUR_AD_UNIT_ID_2");
			admob.Admob.Instance().loadInterstitial();
			if(admob.Admob.Instance().isInterstitialReady())
			{  
				admob.Admob.Instance().showInterstitial();
			}
			
		}
		
		Application.LoadLevel (3);

	}

	public void Back()
	{
		Loading.SetActive (true);
		Application.LoadLevel (1);
	}

	/// <summary>
	/// When TotalCoins covers the shown bike's price, it charges that price: for example, 7000
	/// coins on Bikes[1] leaves 2000 and sets Bike2 to 1, and Update then swaps in the play button.
	/// When coins fall short, it opens the shop panel. Bikes[0] has no branch.
	/// </summary>
	public void BuyBike()
	{
		if(Bikes[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("TotalCoins")>=5000)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-5000);
				PlayerPrefs.SetInt("Bike2",1);
			}
			else
			{
				shoppannal.SetActive(true);
			}
		}

		else if(Bikes[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("TotalCoins")>=10000)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-10000);
				PlayerPrefs.SetInt("Bike3",1);
			}
			else
			{
				shoppannal.SetActive(true);
			}

		}

		else if(Bikes[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("TotalCoins")>=20000)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-20000);
				PlayerPrefs.SetInt("Bike4",1);
			}
			else
			{
				shoppannal.SetActive(true);
			}

		}
		else
		{}

	}

	public void ShopPannal()
	{
		shoppannal.SetActive(true);
	}

	public void ExitShop()
	{
		shoppannal.SetActive(false);
	}

}
