/*
 * Shows the mission and completion panels when the GameManager_Master on the same object reports
 * that the mission is complete.
 */
using UnityEngine;

public class GameManager_MissionComplete : MonoBehaviour {
	private GameManager_Master gameManagerMaster;
	public GameObject panelMission, panelComplete;

	void OnEnable()
	{
		SetInitialReferences ();

		gameManagerMaster.MissionCompletedEvent += TurnOnMissionCompletePanel;
	}
	
	void OnDisable()
	{
		gameManagerMaster.MissionCompletedEvent -= TurnOnMissionCompletePanel;
	}
	
	void SetInitialReferences()
	{
		gameManagerMaster = GetComponent<GameManager_Master> ();
	}

	void TurnOnMissionCompletePanel()
	{
		// Both panels must be assigned. If either one is missing, neither is shown.
		if (panelMission != null && panelComplete != null)
		{
			panelMission.SetActive(true);
			panelComplete.SetActive(true);
		}
	}
}
