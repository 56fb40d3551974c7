using UnityEngine;

public class LaunherStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The push uses local axes, 1200 up and 1400 forward, so the launch follows the spawn
		// rotation.
		GetComponent<Rigidbody>().AddRelativeForce(0,1200,1400);
	}
	
}
