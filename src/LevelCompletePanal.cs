/*
 * Ends a level when the Player reaches this trigger: it mutes the music source, hides the gameplay
 * canvas and slows time to 0.4. Three seconds later, Complete records progress and shows the
 * completion panel. Progress lives in PlayerPrefs: unlockstatus is raised to the current
 * LevelSelection.levelnum, and finishing certain level numbers sets a matching Achievement key to
 * 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelCompletePanal : MonoBehaviour {
    public GameObject CompletePanal;
    public GameObject GamePlayCanvas;
    public GameObject MainCamera,FinishCamera;
    public Text coins;
    public string[] Coins;
    public GameObject music;
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            music.GetComponent<AudioSource>().enabled = false;
            GamePlayCanvas.SetActive(false);
            Time.timeScale =0.4f;
            // Invoke counts scaled time, so at a timeScale of 0.4 the 3-second delay lasts about
            // 7.5 real seconds.
            Invoke("Complete", 3f);
        }
    }
    void Complete()
    {
        // Only raises the stored value: with unlockstatus 5 and levelnum 3 it stays 5, while with
        // levelnum 6 it becomes 6.
        if (PlayerPrefs.GetInt("unlockstatus") <= LevelSelection.levelnum)
        {
            PlayerPrefs.SetInt("unlockstatus", LevelSelection.levelnum);
        }
        CompletePanal.SetActive(true);
        // Mutes all audio globally, and timeScale is left at 0.4 here.
        AudioListener.volume=0;


        if (LevelSelection.levelnum == 8)
        {
            PlayerPrefs.SetInt("Achievement2", 1);
        }
        if (LevelSelection.levelnum == 3)
        {
            PlayerPrefs.SetInt("Achievement1", 1);
        }
        if (LevelSelection.levelnum == 10)
        {
            PlayerPrefs.SetInt("Achievement3", 1);
        }
        if (LevelSelection.levelnum == 12)
        {
            PlayerPrefs.SetInt("Achievement4", 1);
        }
        if (LevelSelection.levelnum == 15)
        {
            PlayerPrefs.SetInt("Achievement5", 1);
        }
        if (LevelSelection.levelnum == 18)
        {
            PlayerPrefs.SetInt("Achievement6", 1);
        }
        if (LevelSelection.levelnum == 20)
        {
            PlayerPrefs.SetInt("Achievement7", 1);
        }
        if (LevelSelection.levelnum == 23)
        {
            PlayerPrefs.SetInt("Achievement8", 1);
        }
        if (LevelSelection.levelnum == 25)
        {
            PlayerPrefs.SetInt("Achievement9", 1);
        }
        if (LevelSelection.levelnum == 30)
        {
            PlayerPrefs.SetInt("Achievement10", 1);
        }
      



    }
}
