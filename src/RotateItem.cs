using UnityEngine;

public class RotateItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
 	
		// Turns 2 degrees per frame, so the speed depends on the frame rate.
		transform.Rotate(0, 2, 0);

	}
}
