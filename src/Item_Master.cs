/*
 * Acts as the per-item event hub. Pickup components on the same object subscribe to the pickup
 * action, which passes the transform the item should move under. The throw and plain pickup events
 * carry no data, and each call method fires only when a handler is subscribed.
 */
using UnityEngine;

public class Item_Master : MonoBehaviour {
	public delegate void GenerallEventHandler();
	public delegate void PickupActionEventHandler(Transform item);

	public event GenerallEventHandler EventObjectThrow;
	public event GenerallEventHandler EventObjectPickup;
	public event PickupActionEventHandler EventPickupAction;
	private Player_Master playerMaster;
	
	void OnEnable()
	{
		
		SetInitialReferences ();
	}
	
	public void CallEventObjectThrow()
	{
		if (EventObjectThrow != null)
			EventObjectThrow ();
	}
	
	public void CallEventObjectPickup()
	{
		if (EventObjectPickup != null) 
		{
			EventObjectPickup();			
		}
			
	}

	public void CallEventPickupAction(Transform item)
	{
		if (EventPickupAction != null) 
		{
			EventPickupAction(item);
		}
	}
	
	void SetInitialReferences()
	{
		
	}
}
