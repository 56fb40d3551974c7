using UnityEngine;
using UnityEngine.UI;

public class AmmuCanvas : MonoBehaviour 
{	
	public Text AmmuText;	
	private float Ammunition = 50.0f;	
	private Player_Health playerHealthThis;	
	private float AmmuToDeduct;	
	private float healthChange;
	private Player_Master playerMaster;
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.U) && this.gameObject.activeInHierarchy)
			IncreaseAmmu();
	}
	
	void OnEnable()
	{
		SetInitialReferences();
	}
	
	void SetInitialReferences()
	{		
		playerHealthThis = GameObject.Find("Player").GetComponent<Player_Health>();
		playerMaster = GameObject.Find("Player").GetComponent<Player_Master>();
	}	

	void SetUI()
	{
		if(AmmuText != null)
		{
			AmmuText.text = Ammunition.ToString();
		}
	}
	 	
	void IncreaseAmmu()	
	{		
		// Acts only while health is above 0 and below 1 (a full bar), and the pool is above 0 and at
		// most 50. The pool counts health points out of 100.
		if((playerHealthThis.playerHealth > 0.0f && playerHealthThis.playerHealth < 1.0f) && (Ammunition > 0 && Ammunition <= 50 )) 
		{
			// Example: with health 0.4 and a pool of 50, the deduction is 60, so all 50 go to
			// healing and the pool empties.
			AmmuToDeduct = (100.0f - playerHealthThis.playerHealth * 100.0f);
			if(AmmuToDeduct > Ammunition)
			{
				healthChange = Ammunition;
				Ammunition = 0;
			}
			else
			{
				Ammunition = Ammunition - AmmuToDeduct;
				healthChange = AmmuToDeduct;
			}
			playerMaster.CallEventHealthIncrease(healthChange / 100.0f);
			SetUI();		
			// An empty pool hides this canvas, which also stops Update from reading the key.
			if(Ammunition == 0)
			{
				this.gameObject.SetActive(false);	
			}
		}	
	}
}
