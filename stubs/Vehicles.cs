// Plain stand-ins for the vehicle physics package (RCC_CarControllerV3, RCC_Settings) and the spline
// follower that moves traffic (FluffyUnderware.Curvy.FollowSpline). Nothing is simulated: the host
// sets speed as the player drives, and a follower's enabled flag says whether its vehicle moves on.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float speed;
}

public class RCC_Settings
{
	static RCC_Settings instance;
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;

	public static RCC_Settings Instance => instance ??= new RCC_Settings ();
}

namespace FluffyUnderware.Curvy
{
	public class FollowSpline : MonoBehaviour
	{
	}
}
