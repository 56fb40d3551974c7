using UnityEngine;

public class weapon : MonoBehaviour {
	public bool isReloading;
}
