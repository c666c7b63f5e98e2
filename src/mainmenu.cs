/*
 * Main menu controller. Awake resets time and sound and, while ADSUNLOCK is 0, initializes Unity
 * Ads. Start seeds the music slider and hides the loading panel after 3 seconds. Each frame,
 * Update shows the saved TotalCoins, copies the slider into the saved Music value when they
 * differ, and applies that value to this object's AudioSource. The other methods toggle panels,
 * load scene 1 to play, or quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class mainmenu : MonoBehaviour
{
    public GameObject exitpannal, shoppannal, soundpannal, loadingpannal;
    public Slider musicslider;

    public Text totalcoins;
    // Use this for initialization
    void Start()
    {
        // On the first frame Update copies this slider value into the saved Music setting, so any
        // previously saved volume is replaced by this starting value.
        musicslider.value = 0.3f;
        Invoke("loadingfalse", 3);
    }
    void Awake()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_MENU_GAME_ID");
        }
    }
    // Update is called once per frame
    void Update()
    {
        totalcoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
        if(PlayerPrefs.GetFloat("Music")!=musicslider.value)
        {
            PlayerPrefs.SetFloat("Music", musicslider.value);
        }
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Music");
    }
    void loadingfalse()
    {
        loadingpannal.SetActive(false);
    }
    public void Play()
    {
        Application.LoadLevel(1);
    }


    public void OpenUrl(string s)
    {
        Application.OpenURL(s);
    }
    public void Shop()
    {
        shoppannal.SetActive(true);
    }
    public void Sounds()
    {
        soundpannal.SetActive(true);
    }
    public void exit()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
        exitpannal.SetActive(true);
    }
    public void exityes()
    {

        Application.Quit();
    }
    public void exitno()
    {
        exitpannal.SetActive(false);
    }
    public void ExitShop()
    {
        shoppannal.SetActive(false);
    }
    public void ExitSounds()
    {
        soundpannal.SetActive(false);
    }
}
