/*
 * Runs one race scene. Awake starts the Unity Ads, Heyzap and AppLovin SDKs, and Start sets up
 * AdMob. Start then enables the car and stage chosen by MenuManager's static CheckCarSelection and
 * CheckStage, and starts an intro coroutine that swaps cameras and reveals the game panel. Pause,
 * Resume, Restart, Next and MainMenu are public handlers: they toggle panels, change
 * Time.timeScale and audio volume, show ads, and load scenes after an Invoke delay. Static fields
 * outlive scene loads, so values set here or in MenuManager carry into the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Vinyl;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using Heyzap;
using admob;


namespace UnityStandardAssets.Utility
{
    public class GameManager : MonoBehaviour
    {
        public GameObject StartUpLights;
        public GameObject NitroButton;
        public GameObject GamePanal;
		public GameObject PausePanal;
		public GameObject CompletePanal;
        public GameObject FailPanal;
        public GameObject MainCamera;
        public GameObject StartUpCamera;
        public static  int CheckNext = 0;
        public GameObject loadingpanal;
        public GameObject Stage1, Stage2, Stage3, Stage4, Stage5, Stage6, Stage7, Stage8, Stage9, Stage10, Stage11, Stage12,
            Stage13, Stage14, Stage15, Stage16, Stage17, Stage18, Stage19, Stage20;
        public GameObject Car1, Car2, Car3, Car4, Car5;
        public static int CheckPause = 0;

        /// <summary>
        /// Start overwrites this with every object tagged "watchvideo", so any value assigned in
        /// the Inspector is replaced.
        /// </summary>
        public GameObject[] resume;
        public static bool watched;
        public Material[] sky;

       
            
       
        

        void Awake()
        {
            // Awake runs before Start, so these SDKs are started before Start's AdMob calls and
            // before any pause can try to show their ads.
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
            HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
            HZInterstitialAd.Fetch();
            
            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();
        }


        void Update()
        {

        
             
          
            
         

        }
        void Start() 
		{
            AudioListener.volume = 1;
            watched = false;
           
            // Removes the 300x250 "Banner2" shown by the loading scene or by Restart, Next and
            // MainMenu, and puts the standard "Banner1" in its place.
            Admob.Instance().removeBanner("Banner2");
            Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            Admob.Instance().loadInterstitial();
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "Banner1");
            resume = GameObject.FindGameObjectsWithTag("watchvideo");
            
         
           

			// All cars are hidden first so only the selected one ends up active; a
			// CheckCarSelection outside 1 to 5 leaves every car hidden and NitroButton as it was.
			Car1.SetActive(false);
			Car2.SetActive(false);
			Car3.SetActive(false);
			Car4.SetActive(false);
			Car5.SetActive(false);
			
			GamePanal.SetActive(true);
			PausePanal.SetActive(false);
			CompletePanal.SetActive(false);
			FailPanal.SetActive(false);

			if (MenuManager.CheckCarSelection == 1) {
				Car1.SetActive (true);
                NitroButton.SetActive(false);
            }
			if (MenuManager.CheckCarSelection == 2) {
				Car2.SetActive (true);
                NitroButton.SetActive(true);
            }
			if (MenuManager.CheckCarSelection == 3) {
				Car3.SetActive (true);
                NitroButton.SetActive(true);
            }
			if (MenuManager.CheckCarSelection == 4) {
				Car4.SetActive (true);
                NitroButton.SetActive(true);
            }
			if (MenuManager.CheckCarSelection == 5) {
				Car5.SetActive (true);
                NitroButton.SetActive(true);
            }

			Stage1.SetActive(false);
			Stage2.SetActive(false);
			Stage3.SetActive(false);
			Stage4.SetActive(false);
			Stage5.SetActive(false);
			Stage6.SetActive(false);
			Stage7.SetActive(false);
			Stage8.SetActive(false);
			Stage9.SetActive(false);
			Stage10.SetActive(false);
			Stage11.SetActive(false);
			Stage12.SetActive(false);
			Stage13.SetActive(false);
			Stage14.SetActive(false);
			Stage15.SetActive(false);

			// CheckStage picks the stage to enable; for example, 7 enables only Stage7 among the
			// fifteen just hidden, while a value outside 1 to 20 enables none.
			if (MenuManager.CheckStage == 1) {
				Stage1.SetActive (true);
			}
			if (MenuManager.CheckStage == 2) {
				Stage2.SetActive (true);
			}
			if (MenuManager.CheckStage == 3) {
				Stage3.SetActive (true);
			}
			if (MenuManager.CheckStage == 4) {
				Stage4.SetActive (true);
			}
			if (MenuManager.CheckStage == 5) {
				Stage5.SetActive (true);
			}
			if (MenuManager.CheckStage == 6) {
				Stage6.SetActive (true);
			}
			if (MenuManager.CheckStage == 7) {
				Stage7.SetActive (true);
			}
			if (MenuManager.CheckStage == 8) {
				Stage8.SetActive (true);
			}
			if (MenuManager.CheckStage == 9) {
				Stage9.SetActive (true);
			}
			if (MenuManager.CheckStage == 10) {
				Stage10.SetActive (true);
			}
			if (MenuManager.CheckStage == 11) {
				Stage11.SetActive (true);
			}
			if (MenuManager.CheckStage == 12) {
				Stage12.SetActive (true);
			}
			if (MenuManager.CheckStage == 13) {
				Stage13.SetActive (true);
			}
			if (MenuManager.CheckStage == 14) {
				Stage14.SetActive (true);
			}
			if (MenuManager.CheckStage == 15) {
				Stage15.SetActive (true);
			}
              if (MenuManager.CheckStage == 16)
            {
                Stage16.SetActive(true);
            }
            if (MenuManager.CheckStage == 17)
            {
                Stage17.SetActive(true);
            }
            if (MenuManager.CheckStage == 18)
            {
                Stage18.SetActive(true);
            }
            if (MenuManager.CheckStage == 19)
            {
                Stage19.SetActive(true);
            }
            if (MenuManager.CheckStage == 20)
            {
                Stage20.SetActive(true);
            }
			
			
	

			// The game panel is hidden for the intro and SwitchOffStartUpLights brings it back, so
			// this line must stay after the earlier SetActive(true).
			GamePanal.SetActive(false);
			StartUpLights.SetActive(true);
			MainCamera.SetActive(false);
			StartUpCamera.SetActive(true);
			StartCoroutine(SwitchOffStartUpLights());
		}


        /// <summary>
        /// Timeline from Start: at 3 s the view switches to the main camera, at 6.5 s (3 + 3.5) the
        /// game panel appears, and at 33 s (6.5 + 26.5) the startup lights are hidden.
        /// WaitForSeconds uses scaled time, so a pause that slows Time.timeScale stretches these
        /// delays.
        /// </summary>
        IEnumerator SwitchOffStartUpLights()
        {
            yield return new WaitForSeconds(3);
            MainCamera.SetActive(true);
            StartUpCamera.SetActive(false);
            yield return new WaitForSeconds(3.5f);
            GamePanal.SetActive(true);
            yield return new WaitForSeconds(26.5f);
            StartUpLights.SetActive(false);
        }



        public void Pause()
        {
            GamePanal.SetActive(false);
            PausePanal.SetActive(true);
            CheckPause = 1;
            // It is started by name so that Resume, Restart and MainMenu can stop it with
            // StopCoroutine(string).
            StartCoroutine("DoSlow");

        }
        /// <summary>
        /// After one second of scaled time, the game drops to 2% speed (timeScale 0.02) and is
        /// muted. It then shows one interstitial: Unity Ads if ready, else a preloaded AppLovin ad,
        /// else Heyzap with no readiness check. Finally it shows "Banner1" again.
        /// </summary>
        IEnumerator DoSlow()
        {
            yield return new WaitForSeconds(1);
            Time.timeScale = 0.02f;
            AudioListener.volume = 0;
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (AppLovin.HasPreloadedInterstitial())
            {
                AppLovin.ShowInterstitial();
            }
            else
            {
                HZInterstitialAd.Show();
            }
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "Banner1");
        }

        /// <summary>
        /// Resume stops a pending DoSlow and puts the time scale and volume back but leaves
        /// CheckPause at 1.
        /// </summary>
        public void Resume()
        {
            // If Resume comes within the first second, stopping DoSlow means no slow-down, mute or
            // ad happens.
            StopCoroutine("DoSlow");
            GamePanal.SetActive(true);
            PausePanal.SetActive(false);
            Time.timeScale = 1f;
            AudioListener.volume = 1;

        }

        public void Restart()
        {
            StopCoroutine("DoSlow");
            loadingpanal.SetActive(true);
            Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
            Admob.Instance().removeBanner("Banner1");
            Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_LEFT, 0, "Banner2");
            // Invoke delays use scaled time, so restoring the time scale first keeps the wait
            // below at 2 seconds instead of 100 seconds at 0.02.
            Time.timeScale = 1f;
            AudioListener.volume = 1;
            // next reloads scene 2, so a restart replays the same CheckStage.
            Invoke("next", 2);

        }
        public void watchvideo()
        {
            watched = true;

        }
        public void Next()
        {
            loadingpanal.SetActive(true);
            // This is incremented before the reload so that the new scene's Start enables the
            // following stage; from 20 it becomes 21, which enables no stage.
            MenuManager.CheckStage++;

            Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
            // This is reset before the Invoke below so that its 2-second delay runs at normal
            // speed.
            Time.timeScale = 1f;
            Admob.Instance().removeBanner("Banner1");
            Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_LEFT, 0, "Banner2");
            Invoke("next", 2);
        }
        void next()
        {
            SceneManager.LoadScene(2);
        }

        public void MainMenu()
        {
            StopCoroutine("DoSlow");
            loadingpanal.SetActive(true);
            Time.timeScale = 1f;
            Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
            Admob.Instance().removeBanner("Banner1");
            Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_LEFT, 0, "Banner2");
            // wait sets the time scale to 1 again just before loading scene index 1, the same
            // scene Loading opens.
            Invoke("wait", 1);
           


        }
        void wait()
        {
            Time.timeScale = 1f;
            SceneManager.LoadScene(1);
        }


    }
}
