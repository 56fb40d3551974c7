using UnityEngine;

public class weapon : MonoBehaviour {
	public bool isReloading;
	public float range = 100f;
	// Seconds between shots while the Shoot button is held.
	public float fireRate = 0.2f;
	// A rocket launcher's hit sends GetDamageByRocket, the only damage that kills a tank.
	public bool isRocketLauncher;
	private float nextShot;
	private WeaponSwitching weaponHolder;

	void OnEnable()
	{
		// Only a weapon under the WeaponHolder fires; others, such as M_14, are just checked for reloading.
		weaponHolder = transform.parent.GetComponent<WeaponSwitching> ();
	}

	void Update () {
		nextShot -= Time.deltaTime;
		if (weaponHolder != null && weaponHolder.shooting && nextShot <= 0f)
		{
			nextShot = fireRate;
			Fire ();
		}
	}

	/// <summary>
	/// Shoots along the main camera's view; what it meets within range gets the damage message.
	/// </summary>
	void Fire()
	{
		RaycastHit hit;
		Transform view = Camera.main.transform;
		if (Physics.Raycast (view.position, view.forward, out hit, range))
		{
			hit.transform.SendMessage (isRocketLauncher ? "GetDamageByRocket" : "GetDamage", SendMessageOptions.DontRequireReceiver);
		}
	}
}
