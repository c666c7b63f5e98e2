using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class restartgameplay : MonoBehaviour {
    public GameObject Car;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Finds the player by tag at click time. Exactly one object tagged Player must exist and carry
    /// watchvideotoresume, because FindGameObjectWithTag returns null when none matches.
    /// </summary>
    public void Watchvideo()
    {
        Car = GameObject.FindGameObjectWithTag("Player");
        Car.GetComponent<watchvideotoresume>().restart();
    }
	IEnumerator GetTag()
    {
        print("before");
		yield return new WaitForSeconds(4);
        print("after");
	}
    
}
