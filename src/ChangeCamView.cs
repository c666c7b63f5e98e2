/*
 * When a collider tagged Player enters this trigger, switches from the main camera to the finish
 * camera and plays the sound found in Start on the object tagged tracktrack.
 */
using UnityEngine;

public class ChangeCamView : MonoBehaviour 
{

	public GameObject maincam;
	public GameObject finishcam;
	public GameObject tracktrak;
	public AudioSource truktruk;

	// Use this for initialization
	void Start () 
	{
		tracktrak = GameObject.FindGameObjectWithTag("tracktrack");
		truktruk = tracktrak.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () 
	{}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Player")
		{
			maincam.SetActive(false);
			finishcam.SetActive(true);
			truktruk.Play();
		}
	}
}
