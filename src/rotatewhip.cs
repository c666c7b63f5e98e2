using UnityEngine;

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
