/*
 * Flips the first-person controller's enabled state on every menu or inventory toggle event. This
 * stops player control while an overlay opens and restores it on the next toggle.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class GameManager_PlayerToggle : MonoBehaviour {

	public FirstPersonController fpsController;
	
	private GameManager_Master gameMangerMaster;
	
	void OnEnable()
	{
		SetInitialreferences ();

		gameMangerMaster.MenuToggleEvent += TogglePlayerController;
		gameMangerMaster.InventoryUIToggleEvent += TogglePlayerController;
	}
	
	void OnDisable()
	{
		gameMangerMaster.MenuToggleEvent -= TogglePlayerController;
		gameMangerMaster.InventoryUIToggleEvent -= TogglePlayerController;
	}

	void SetInitialreferences()
	{
		gameMangerMaster = GetComponent<GameManager_Master>();
	}

	void TogglePlayerController()
	{
		if (fpsController != null) 
		{
			// Two toggle events in a row, from either source, return the controller to the state
			// it had before them.
			fpsController.enabled = !fpsController.enabled;
		}
	}
}
