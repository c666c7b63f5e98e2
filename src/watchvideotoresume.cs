/*
 * Respawns the player at the last watchvideo trigger it entered. restart moves this object to that
 * trigger's position and rotation, hides the fail panel, restores time and sound, and shows the
 * game panels again after 2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class watchvideotoresume : MonoBehaviour {
    private GameObject postorestart;
    public GameObject LevelFail;
    public GameObject GamePanal;
    public GameObject gamepanal2;
    public GameObject Liberate,Rain,Snow;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == ("watchvideo"))
        {
            postorestart = other.gameObject;
            print(other.name);
        }
    }
    public void restart()
    {
        GamePanal.SetActive(false);
        // Kinematic keeps physics from acting on the body while it is moved. Startkinematic turns
        // it off 0.5 scaled seconds later, which can elapse because timeScale is set to 1 below.
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
        StartCoroutine("Startkinematic");
       
        // postorestart stays null until a watchvideo trigger has been entered; until then this
        // line throws.
        gameObject.transform.position = postorestart.transform.position;
        gameObject.transform.rotation = postorestart.transform.rotation;

        LevelFail.SetActive(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Invoke("gamepanal", 2f);
    }
    void gamepanal()
    {

       
        LevelFail.SetActive(false);
        GamePanal.SetActive(true);
        gamepanal2.SetActive(true);

    }
    IEnumerator StopLiberate()
    {
         yield return new WaitForSeconds(3);
        Liberate.SetActive(false);
    }
    IEnumerator Startkinematic()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
}
