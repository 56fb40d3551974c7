/*
 * Serves as the hub for game-level events. Components on the same object subscribe to these
 * events, and any caller raises one through the matching call method. Each call method does
 * nothing when the event has no subscribers.
 */
using UnityEngine;

public class GameManager_Master : MonoBehaviour {
	public delegate void GameManagerEventHandler();
	public event GameManagerEventHandler MenuToggleEvent;
	public event GameManagerEventHandler InventoryUIToggleEvent;
	public event GameManagerEventHandler RestartLevelEvent;
	public event GameManagerEventHandler GoToMenuSceneEvent;
	public event GameManagerEventHandler GameOverEvent;
	public event GameManagerEventHandler MissionCompletedEvent;

	public bool isGameOver, isInventoryUIOn, isMenuOn, isMissionComplete;

	public void callEventMenuToggle()
	{
		if (MenuToggleEvent != null)
			MenuToggleEvent ();
	}

	public void callEventInventoryUIToggle()
	{
		if (InventoryUIToggleEvent != null)
			InventoryUIToggleEvent ();
	}
	
	public void callEventRestartLevel()
	{
		if (RestartLevelEvent != null) 
			RestartLevelEvent ();
	}

	public void callEventGoToMenuScene()
	{
		if (GoToMenuSceneEvent != null) 
			GoToMenuSceneEvent ();
	}

	public void callEventGameOver()
	{
		if (GameOverEvent != null)
		{
			// The flag is set before the handlers run, so they already see isGameOver as true.
			// With no subscribers, the flag stays false.
			isGameOver = true;
			GameOverEvent ();
		}
	}

	public void callEventMissionCompleted()
	{
		if (MissionCompletedEvent != null)
		{
			isMissionComplete = true;
			MissionCompletedEvent ();
		}
	}

}
