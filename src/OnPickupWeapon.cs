using UnityEngine;

public class OnPickupWeapon : MonoBehaviour {

	public Transform wParent;

	// Use this for initialization
	void OnEnable () 
	{		
		// Reparents under wParent every time this object becomes active.
		this.transform.SetParent (wParent);
		
	}

}
