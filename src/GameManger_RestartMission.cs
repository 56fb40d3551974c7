/*
 * Reloads the current scene when the restart event fires. It first raises the menu toggle so that
 * the pause and player-control subscribers flip back before the reload.
 */
using UnityEngine;

public class GameManger_RestartMission : MonoBehaviour {
	private GameManager_Master gameManagerMaster;
	
	void OnEnable()
	{
		SetInitialReferences ();
		
		gameManagerMaster.RestartLevelEvent += RestartLevel;
	}
	
	void OnDisable()
	{
		gameManagerMaster.RestartLevelEvent -= RestartLevel;
	}
	
	void SetInitialReferences()
	{
		gameManagerMaster = GetComponent<GameManager_Master> ();
	}
	
	void RestartLevel()
	{
		gameManagerMaster.callEventMenuToggle ();
		Application.LoadLevel (Application.loadedLevel);
	}
}
