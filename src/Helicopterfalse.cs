using UnityEngine;

public class Helicopterfalse : MonoBehaviour {
    public GameObject Heli;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Hides Heli when the Player enters; nothing here shows it again.
    /// </summary>
    void OnTriggerEnter(Collider other)

    {
        if (other.tag == "Player")
        {
            Heli.SetActive(false);
        }
    }
}
