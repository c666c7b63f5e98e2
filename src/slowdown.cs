/*
 * When an object tagged Player enters the trigger, Cam replaces rcccam and time runs at a fifth of
 * its speed; GetSpeed undoes both after 1.2 scaled seconds, about 6 real seconds.
 */
using System.Collections;
using UnityEngine;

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

        yield return new WaitForSeconds(1.2f);
        Cam.SetActive(false);
        rcccam.SetActive(true);
        Time.timeScale = 1;

    }

}
