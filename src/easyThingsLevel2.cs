using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// When the player touches the trigger, lifts StillHeli at 4 units per second for 4 seconds (about
/// 16 units), then hides both objects.
/// </summary>
public class flyupheli : MonoBehaviour {
    public GameObject StillHeli;
    private bool helicpter;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (helicpter == true && StillHeli != null)
        {
            // Scaling by Time.deltaTime keeps the climb speed independent of frame rate.
            StillHeli.transform.Translate(0, 4 * Time.deltaTime, 0);
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            helicpter = true;
            Invoke("Dstroy", 4);
        }
    }
    void Dstroy()
    {
        StillHeli.SetActive(false);
        gameObject.SetActive(false);
    }
}


/// <summary>
/// Spins a fixed 5 degrees per frame around Y. The speed follows frame rate: 60 fps gives 300
/// degrees per second.
/// </summary>
public class rotate4cross : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * 5);
    }
}


/// <summary>
/// Orbits cube1's position at 30 degrees per second, one full circle every 12 seconds.
/// </summary>
public class rotatearound : MonoBehaviour
{
    public GameObject cube1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.RotateAround(cube1.transform.position, Vector3.up, 30 * Time.deltaTime);
    }
}


/// <summary>
/// Adds 100 degrees per second to Z, one full turn about every 3.6 seconds.
/// </summary>
public class rotatelamba : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        gameObject.transform.eulerAngles = new Vector3(gameObject.transform.eulerAngles.x, gameObject.transform.eulerAngles.y, gameObject.transform.eulerAngles.z + Time.deltaTime * 100.0f);
    }
}


/// <summary>
/// Turns 2 degrees per frame around X, which is 120 degrees per second at 60 fps.
/// </summary>
public class rotatewhip : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.right * 2);
    }
}


/// <summary>
/// Slow-motion trigger that swaps to Cam and runs the game at a fifth of normal speed.
/// </summary>
public class slowdown : MonoBehaviour
{
    public GameObject Cam;
    public GameObject rcccam;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Cam.SetActive(true);
            rcccam.SetActive(false);
            Time.timeScale = 0.2f;
            StartCoroutine("GetSpeed");
        }
    }
    IEnumerator GetSpeed()
    {

        // WaitForSeconds uses scaled time, so 1.2 seconds at timeScale 0.2 lasts about 6 real
        // seconds.
        yield return new WaitForSeconds(1.2f);
        Cam.SetActive(false);
        rcccam.SetActive(true);
        // timeScale is global, so it must be restored here along with the gameplay camera.
        Time.timeScale = 1;

    }

}
