/*
 * When the kit is picked up, it moves under the given transform, raises its object-pickup event,
 * turns on the assigned AmmuCanvas object and then deactivates itself.
 */
using UnityEngine;

public class SurvivalKit : MonoBehaviour {
	private Item_Master itemMaster;
	public GameObject AmmuCanvas;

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
		// The kit is reparented before it is deactivated, so it ends up inactive under its new
		// parent.
		this.transform.SetParent (tParent);
		itemMaster.CallEventObjectPickup ();
		AmmuCanvas.SetActive (true);
		this.transform.gameObject.SetActive (false);
	}
}
