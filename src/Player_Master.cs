/*
 * Acts as the event hub for player state. Callers raise inventory, hands-empty and health events
 * through its call methods, each of which fires only when a handler is subscribed. Health events
 * carry the change as a fraction of full health, which Player_Health subtracts or adds.
 */
using UnityEngine;

public class Player_Master : MonoBehaviour {
	public delegate void GeneralEventHandler ();
	public delegate void AmmoPickupEventHandler(string ammoName, int qunatity);
	public delegate void PlayerHealthEventHandler(float healthChnaged);

	public event GeneralEventHandler EventInventoryChanged;	
	public event GeneralEventHandler EventHandsEmpty;	
	public event GeneralEventHandler EventAmmoChanged;
	public event AmmoPickupEventHandler EventPickedUpAmmo;

	public event PlayerHealthEventHandler EventPlayerHealthDeduction;
	public event PlayerHealthEventHandler EventPlayerHealthIncrease;


	public void CallEventInventoryChanged()
	{
		if (EventInventoryChanged != null)
			EventInventoryChanged ();
	}

	public void CallEventHandsEmpty()
	{
		if (EventHandsEmpty != null)
			EventHandsEmpty ();
	}

	/// <summary>
	/// The amount is passed on unchanged. For example, with health at 0.3, a deduction of 0.5 would
	/// give -0.2, and Player_Health clamps that to 0.
	/// </summary>
	public void CallEventPlayerHealthDeduction(float dmg)
	{
		if (EventPlayerHealthDeduction != null)
			EventPlayerHealthDeduction (dmg);
	}	

	public void CallEventHealthIncrease(float increase)
	{
		if (EventPlayerHealthIncrease != null)
			EventPlayerHealthIncrease (increase);
	}
}
