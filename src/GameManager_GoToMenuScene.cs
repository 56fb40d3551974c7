/*
 * Loads the first scene in the build list whenever the GameManager_Master on the same object
 * raises its go-to-menu event. It subscribes on enable and unsubscribes on disable.
 */
using UnityEngine;

public class GameManager_GoToMenuScene : MonoBehaviour {
	private GameManager_Master gameManagerMaster;

	void OnEnable()
	{
		SetInitialReferences ();

		gameManagerMaster.GoToMenuSceneEvent += GoToMenuScene;
	}
	
	void OnDisable()
	{
		gameManagerMaster.GoToMenuSceneEvent -= GoToMenuScene;
	}

	void SetInitialReferences()
	{
		gameManagerMaster = GetComponent<GameManager_Master> ();
	}

	void GoToMenuScene()
	{
		Application.LoadLevel (0);
	}
}
