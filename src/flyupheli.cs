/*
 * When an object tagged Player enters this trigger, StillHeli rises 4 units a second; 4 scaled
 * seconds later both StillHeli and this trigger's object are switched off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class flyupheli : MonoBehaviour {
    public GameObject StillHeli;
    private bool flying;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (flying == true && StillHeli != null)
        {
            StillHeli.transform.Translate(0, 4 * Time.deltaTime, 0);
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            flying = true;
            Invoke("Dstroy", 4);
        }
    }
    void Dstroy()
    {
        StillHeli.SetActive(false);
        gameObject.SetActive(false);
    }
}
