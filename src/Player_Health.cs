/*
 * Keeps the player's health as a fraction from 0 to 1. The deduction and increase events of the
 * Player_Master on the same object change it, and each change is shown as the health bar's fill.
 * When health reaches zero, time freezes and the failure panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Health : MonoBehaviour {

	private GameManager_Master gameMaster;
	private Player_Master playerMaster;

	public Text healthText;
	public Image HealthBar;
	public GameObject missionFailedCanvas;
	/// <summary>
	/// The value 1.0 means full health. The health bar's fillAmount uses the same 0 to 1 scale.
	/// </summary>
	public float playerHealth = 1.0f;

	void OnEnable()
	{
		SetInitialReferences ();
		setUI ();

		playerMaster.EventPlayerHealthDeduction += DeductHealth;
		playerMaster.EventPlayerHealthIncrease += IncreasedHealth;
	}

	void OnDisable()
	{
		playerMaster.EventPlayerHealthDeduction -= DeductHealth;
		playerMaster.EventPlayerHealthIncrease -= IncreasedHealth;
	}

	void Start()
	{
	}

	void SetInitialReferences()
	{
		playerMaster = GetComponent<Player_Master> ();
		gameMaster = GameObject.Find("GameManager").GetComponent<GameManager_Master>();
	}

	void DeductHealth(float healthChange)
	{
		playerHealth -= healthChange;
		
		
		if(playerHealth <= 0.0f)
		{
			playerHealth = 0.0f;
			Time.timeScale=0;
			
			// This check means further hits at zero health do not reopen the panel or repeat the
			// ad calls.
			if(!WholeGameManager.ins.failedpanel.activeSelf)
			{
				WholeGameManager.ins.failedpanel.SetActive(true);
				AdsManager.Instance.ShowBannerAtTopLeft();
				AdsManager.Instance.nativeaddLarge();
				AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
			}
			
		}
		setUI ();
	}

	public void IncreasedHealth(float healthChange)
	{
		playerHealth += healthChange;

		// For example, health 0.8 plus 0.5 gives 1.3, which is clamped to 1.0, so the bar never
		// fills past full.
		if (playerHealth > 1.0f)
			playerHealth = 1.0f;

		setUI ();
	}

	void setUI()
	{
		HealthBar.fillAmount = playerHealth;
	}
}
