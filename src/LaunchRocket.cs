/*
 * Spawns a copy of Rocket at Position's location with this object's rotation.
 */
using UnityEngine;

public class LaunchRocket : MonoBehaviour {

	public GameObject Rocket,Position;

	void LaunchRocketNow()
	{
		Instantiate(Rocket,Position.transform.position,transform.rotation);
	}

}
