using UnityEngine;

public class loadlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Loads build index 0 and is meant as a button handler.
    /// </summary>
    public void load()
    {
        Application.LoadLevel(0);
    }
}
