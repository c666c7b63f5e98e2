using UnityEngine;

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
