/*
 * Halts this vehicle's spline following while an object tagged Player stays in its trigger and
 * resumes it when the Player leaves. It also sets the static TireRotationScript._isStop flag,
 * which pauses or resumes the tire rotation.
 */
using UnityEngine;

public class StopTrafficVehicleScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            gameObject.GetComponent<FluffyUnderware.Curvy.FollowSpline>().enabled = false;
            TireRotationScript._isStop = true;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            gameObject.GetComponent<FluffyUnderware.Curvy.FollowSpline>().enabled = true;
            TireRotationScript._isStop = false;
        }

    }
}
