/*
 * Switches which of two camera components on RCCCam is enabled each time change is called.
 */
using UnityEngine;

public class camerachange : MonoBehaviour
{
    public GameObject RCCCam;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void change()
    
        {
            // The orbit component is checked first, so if both are enabled the call leaves only
            // RCC_Camera on. If neither is enabled the call changes nothing.
            if (RCCCam.GetComponent<RCC_CameraOrbit>().enabled == true)
            {
                RCCCam.GetComponent<RCC_CameraOrbit>().enabled = false;
                RCCCam.GetComponent<RCC_Camera>().enabled = true;
            }
            else if (RCCCam.GetComponent<RCC_Camera>().enabled == true)
            {
                RCCCam.GetComponent<RCC_CameraOrbit>().enabled = true;
                RCCCam.GetComponent<RCC_Camera>().enabled = false;
                
            }
            else
            {
            }
    }
}
