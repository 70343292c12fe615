// Stand-in for the car-controller asset, which is not here: it holds only what the game's scripts
// set. There is no physics; the car's contacts come from the host.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float maxspeed;
}

public class RCC_Settings
{
	public static RCC_Settings instance = new RCC_Settings ();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
