using UnityEngine;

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
