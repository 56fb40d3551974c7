using UnityEngine;

public class WeaponSwitching : MonoBehaviour {
	public int selectedweapon = 0;
	private weapon Pistol, M_16, M_14;
	void OnEnable()
	{
		Pistol = GameObject.Find ("Player/FirstPersonCharacter/WeaponHolder/Pistol").GetComponent<weapon> ();
		M_16 = GameObject.Find ("Player/FirstPersonCharacter/WeaponHolder/M_16").GetComponent<weapon> ();
		M_14 = GameObject.Find ("Player/FirstPersonCharacter/M_14").GetComponent<weapon> ();
	}
	public void WeaponChange()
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
	private void selectWeapon()
	{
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
