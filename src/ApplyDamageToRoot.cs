/*
 * Relays hits from a tagged body part to targetToSendMessage: GetDamageByRocket forwards a plain
 * GetDamage, while GetDamage picks a head, body or limb message from this object's tag.
 */
using UnityEngine;
using UnityEngine.UI;


public class ApplyDamageToRoot : MonoBehaviour {
	public GameObject targetToSendMessage;
	
	void GetDamageByRocket() 
	{
		targetToSendMessage.SendMessage ("GetDamage",SendMessageOptions.DontRequireReceiver);
	}
	void GetDamage()
	{
		// A tag matching none of the three sends nothing.
		if (this.gameObject.tag == "EnemyHead")
		{
			targetToSendMessage.SendMessage ("GetDamageOnHead",SendMessageOptions.DontRequireReceiver);
		}
		else if (this.gameObject.tag == "EnemyBody")
		{
			targetToSendMessage.SendMessage ("GetDamageOnBody",SendMessageOptions.DontRequireReceiver);
		}
		else if (this.gameObject.tag == "EnemyLegsAndSolders")
		{
			targetToSendMessage.SendMessage ("GetDamageOnLegOrSolder",SendMessageOptions.DontRequireReceiver);
		}
	}
		
}
