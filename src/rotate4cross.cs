using UnityEngine;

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
