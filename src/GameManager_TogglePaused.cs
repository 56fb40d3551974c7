/*
 * Pauses and resumes game time on each menu or inventory toggle event. It switches Time.timeScale
 * between 0 and 1 and tracks the state in its own flag.
 */
using UnityEngine;

public class GameManager_TogglePaused : MonoBehaviour {

	private GameManager_Master gameManagerMaster;
	private bool isPaused;

	void OnEnable()
	{
		SetInitialReferences ();
		
		gameManagerMaster.MenuToggleEvent += TogglePause;
		gameManagerMaster.InventoryUIToggleEvent += TogglePause;
	}

	void OnDisable()
	{
		gameManagerMaster.MenuToggleEvent -= TogglePause;
		gameManagerMaster.InventoryUIToggleEvent -= TogglePause;
	}

	void SetInitialReferences()
	{
		gameManagerMaster = GetComponent<GameManager_Master> ();
	}

	void TogglePause()
	{
		// The flag starts false and never reads Time.timeScale, so the first toggle always pauses.
		if (isPaused) 
		{
			Time.timeScale = 1;
			isPaused = false;
		}
		else
		{
			Time.timeScale = 0;
			isPaused = true;
		}
	}
}
