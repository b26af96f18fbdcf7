using UnityEngine;

public class TireRotationScript : MonoBehaviour
{
    /// <summary>
    /// Shared by every wheel instance and set by StopTrafficVehicleScript.
    /// </summary>
    public static bool _isStop;
    // Use this for initialization
    void Start()
    {
        // Each instance's Start clears the shared flag for all wheels.
        _isStop = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!_isStop)
        {
            gameObject.GetComponent<TireRotationScript>().enabled = true;
            // This turns 10 degrees per frame, so the speed depends on frame rate: at 60 fps it is
            // 600 degrees per second.
            transform.Rotate(10, 0, 0);
        }

    }
}
