using UnityEngine;

public class WeaponSwitching : MonoBehaviour {
	public int selectedweapon = 0;
	// Set while the HUD's Shoot button is held; the active weapon fires while it is set.
	public bool shooting;
	public float normalFieldOfView = 60f, zoomFieldOfView = 30f;
	private bool zoomed;
	private weapon Pistol, M_16, M_14;
	void OnEnable()
	{
		Pistol = GameObject.Find ("Player/FirstPersonCharacter/WeaponHolder/Pistol").GetComponent<weapon> ();
		M_16 = GameObject.Find ("Player/FirstPersonCharacter/WeaponHolder/M_16").GetComponent<weapon> ();
		M_14 = GameObject.Find ("Player/FirstPersonCharacter/M_14").GetComponent<weapon> ();
	}
	void Start()
	{
		// Only the selected weapon stays active from the first frame.
		selectWeapon();
	}
	public void ChangeWeapon()
	{
		int previousselectedweapon = selectedweapon;
		
		// No switch while any of the three weapons is reloading.
		if(Pistol.isReloading || M_16.isReloading || M_14.isReloading)
		{
			return;
		}
		
		// Steps backwards through the children, wrapping from 0 to the last child.
		if(selectedweapon <= 0)
		{
			selectedweapon = transform.childCount -1;
		}
		else
		{
			selectedweapon--;
		}
		if(previousselectedweapon != selectedweapon)
		{
			selectWeapon();
		}
	}
	public void SelectedWeaponUpdate(int weaponIndex)
	{
		selectedweapon = weaponIndex;
		selectWeapon();
	}
	void Shoot()
	{
		shooting = true;
	}
	void StopShoot()
	{
		shooting = false;
	}
	// Toggles the main camera between its normal and zoomed field of view.
	void Zoom()
	{
		zoomed = !zoomed;
		Camera.main.fieldOfView = zoomed ? zoomFieldOfView : normalFieldOfView;
	}
	void DisableZoom()
	{
		zoomed = false;
		Camera.main.fieldOfView = normalFieldOfView;
	}
	private void selectWeapon()
	{
		// The HUD reads this back to remember the weapon of the post it leaves.
		PlayerPrefs.SetInt("SelectedWeaponOfPlayer", selectedweapon);
		int i =0;
		// Child order sets the index, and only the selected child stays active.
		foreach(Transform weapon in this.transform)
		{
			if(i == selectedweapon)
			{
				weapon.gameObject.SetActive(true);
			}
			else
			{
				weapon.gameObject.SetActive(false);
			}
			i++;
		}
	}
}
