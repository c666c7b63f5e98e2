/*
 * A one-time checkpoint. When an object tagged Player enters its trigger, it shows hundrd, plays a
 * sound, adds 100 to the saved TotalCoins and deactivates itself, and it schedules hundrd to hide
 * after 1.5 seconds.
 */
using UnityEngine;

public class checkpointtrigger : MonoBehaviour {
    public AudioSource messageAudio;
    public GameObject hundrd;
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
            hundrd.SetActive(true);
            messageAudio.Play();
            gameObject.SetActive(false);
            Invoke("falsehundrd", 1.5f);
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
        }
    }
    void falsehundrd()
    {
        hundrd.SetActive(false);
    }
}
