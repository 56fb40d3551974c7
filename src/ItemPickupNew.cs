/*
 * Handles picking up the mission item. When its Item_Master raises the pickup action, the item
 * moves under the given transform, raises the object-pickup event, reports mission completion to
 * the GameManager object, and then deactivates itself.
 */
using UnityEngine;

public class ItemPickupNew : MonoBehaviour {
	private Item_Master itemMaster;
	private GameManager_Master gameMaster;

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
		gameMaster = GameObject.Find("GameManager").GetComponent<GameManager_Master>();
	}
	
	void CarryOutPickupActions(Transform tParent)
	{
		this.transform.SetParent (tParent);
		itemMaster.CallEventObjectPickup ();
		gameMaster.callEventMissionCompleted();
		this.transform.gameObject.SetActive (false);
	}
}
