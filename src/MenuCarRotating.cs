/*
 * Spins its object about the Y axis at 30 degrees per second once half a second has passed since
 * its first frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Vinyl;

public class MenuCarRotating : MonoBehaviour
{
    int checkwait;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A new coroutine is started on every frame; when the first one finishes, it sets
        // checkwait and rotation begins.
        StartCoroutine(WaitPlease());
        if (checkwait == 1)
        {
            gameObject.transform.Rotate( 0, 30 * Time.deltaTime ,0);
        }
       


    }
    IEnumerator WaitPlease()
    {

        yield return new WaitForSeconds(0.5f);
        checkwait = 1;
    }








}
