/*
 * When an object tagged Player enters this trigger, activates the helicopter, enables its
 * AudioSource and sets flying, after which Update moves it every frame.
 */
using UnityEngine;

public class Helicopteractivater : MonoBehaviour {
    public GameObject helicopter;
    bool flying;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if (flying) {
            // Moves 8 units per second along the local negative z axis.
            helicopter.transform.Translate(0, 0, -8f * Time.deltaTime);
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"){
        helicopter.SetActive(true);
            flying = true;
            helicopter.GetComponent<AudioSource>().enabled = true;

        }
    }
}
