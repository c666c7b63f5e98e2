using UnityEngine;

public class activenextorprevlevel : MonoBehaviour {
public GameObject nextorprev;
public GameObject thisgameobject;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Swaps panels by showing the target first and then hiding this one. Both references must be
	/// assigned in the inspector.
	/// </summary>
	public void NextorPrevLevel(){
	
		nextorprev.SetActive(true);
		thisgameobject.SetActive(false);
		
	}
}
