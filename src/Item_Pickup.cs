/*
 * When the item is picked up, it moves under the given transform, raises its object-pickup event
 * and deactivates itself.
 */
using UnityEngine;

public class Item_Pickup : MonoBehaviour {
	private Item_Master itemMaster;
	public GameObject weapon;

	void OnEnable()
	{
		SetInitialReferences ();
		
		itemMaster.EventPickupAction += CarryOutPickupActions;
	}
	
	void OnDisable()
	{
		itemMaster.EventPickupAction -= CarryOutPickupActions;
	}
	
	void SetInitialReferences()
	{
		itemMaster = GetComponent<Item_Master> ();
	}
	
	void CarryOutPickupActions(Transform tParent)
	{
		this.transform.SetParent (tParent);
		itemMaster.CallEventObjectPickup ();
		this.transform.gameObject.SetActive (false);

		// Activating the weapon and then deactivating it in the same call runs its OnEnable and
		// OnDisable once each and leaves the weapon inactive.
		weapon.SetActive (true);
		weapon.SetActive (false);
	}
}
