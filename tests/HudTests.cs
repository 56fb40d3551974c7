/*
 * Checks the battle scene's HUD and game-manager flow. It covers pause and resume with their time
 * scale, panels, ad lines and gate, plus screenshots and leaving to scene 0 or reloading scene 1.
 * It also covers post selection, healing, sprite blinking, the GameManager_Master events and the
 * player's own health bar. Each fact loads scene 1, taps or sends through Play.Do, then checks
 * objects, the time scale, flags and counts of printed lines.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class HudTests
{
	[Fact]
	public void PauseResumeScreenshotsAndTheButtonsThatLeave()
	{
		Play.Load(1);
		// Pausing runs time at half speed, not zero, and shows one interstitial and one banner.
		Play.Do("tap Pause");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.NotNull(Play.Find("PausePanel"));
		Assert.Equal(1, Play.Saw("ads: show admob interstitial"));
		Assert.Equal(1, Play.Saw("ads: show admob banner"));
		// By the end of the resume wait, the banner has been hidden twice, gate closing has played
		// twice and gate opening once. The gate object lingers until one more second has passed.
		Play.Do("tap Resume", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Play.Find("PausePanel"));
		Assert.Equal(2, Play.Saw("ads: hide admob banner"));
		Assert.Equal(2, Play.Saw("play gate closing"));
		Assert.Equal(1, Play.Saw("play gate opening"));
		Assert.NotNull(Play.Find("Gate"));
		Play.Do("wait 1");
		Assert.Null(Play.Find("Gate"));
		// Each tap saves under the next index, Image0 and then Image1, both at 4 times the screen
		// size.
		Play.Do("tap Screenshot", "tap Screenshot");
		Assert.Equal(1, Play.Saw("save screenshot Image0 at 4 times"));
		Assert.Equal(1, Play.Saw("save screenshot Image1 at 4 times"));

		// Replay, Retry after an emptied Post1, and the three main-menu buttons each leave the
		// current scene. After Replay and Retry, the Player found earlier must compare equal to
		// null.
		GameObject before = Play.Find("Player");
		Play.Do("tap Pause", "tap Replay");
		Assert.True(before == null);
		before = Play.Find("Player");
		Play.Do("send GamePlay Player1Damaged 100.0", "tap Retry");
		Assert.True(before == null);
		Assert.Equal(1, Application.loadedLevel);
		Play.Do("send GamePlay Player1Damaged 100.0", "tap MainMenuFromLose");
		Assert.Equal(0, Application.loadedLevel);
		Play.Load(1);
		Play.Do("send GameManager callEventMissionCompleted", "tap MainMenuFromLevelUp");
		Assert.Equal(0, Application.loadedLevel);
		Play.Load(1);
		Play.Do("tap Pause", "tap MainMenu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PostsMoveThePlayerShowTheirSpriteAndKeepTheirAim()
	{
		Play.Load(1);
		Play.Do("tap Post3");
		Transform player = Play.Find("Player").transform;
		Assert.Equal(Play.Find("Player3Position").transform.position, player.position);
		Assert.NotNull(Play.Find("Post3Selected"));
		Assert.Null(Play.Find("Post1Selected"));
		// Euler(0, 40, 0) turns forward to about (0.64, 0, 0.77). After switching to Post1 and
		// back, Post3 restores that aim.
		Quaternion aim = Quaternion.Euler(0, 40, 0);
		player.rotation = aim;
		Play.Do("wait 0.034", "tap Post1", "tap Post3");
		Assert.Equal(aim * Vector3.forward, player.forward);
	}

	[Fact]
	public void AddHealthHealsEveryPostAndTheTarget()
	{
		Play.Load(1);
		// Post1 loses 50 (bar 0.5) and the truck 30 (bar 0.7). AddHealth 5.0 then fills every bar,
		// even though Post1's gap is larger than 5.
		Play.Do("send GamePlay Player1Damaged 50.0", "send GamePlay Player4Damaged 10.0", "send GamePlay TargetObject 30.0");
		Assert.Equal(0.5f, Play.Bar("Post1Bar"));
		Assert.Equal(0.7f, Play.Bar("TruckBar"));
		Play.Do("send GamePlay AddHealth 5.0");
		foreach (string bar in new[] { "Post1Bar", "Post2Bar", "Post3Bar", "Post4Bar", "TruckBar" }) Assert.Equal(1f, Play.Bar(bar));
	}

	[Fact]
	public void TheOwnPostUnderSeventyFiveBlinksThePlayerAndABlinkIgnoresCallsWhileItRuns()
	{
		Play.Load(1);
		// Post1, the post in use at load, drops to 69, under 75, so the player's sprite blinks as
		// well. Post2's single point blinks only Post2's own sprite.
		Play.Do("send GamePlay Player1Damaged 30.0", "send GamePlay Player1Damaged 1.0", "send GamePlay Player2Damaged 1.0", "wait 0.6");
		Assert.NotNull(Play.Find("Post1Blink/Icon"));
		Assert.NotNull(Play.Find("PlayerBlink/Icon"));
		Assert.NotNull(Play.Find("Post2Blink/Icon"));

		// shows counts the hidden-to-visible changes of Post4's icon over 200 frames of 0.034 s.
		// The call at frame 60 comes about 2 s after the first, and 4 is the total expected with
		// that call ignored while a blink runs.
		int shows = 0;
		bool shown = false;
		for (int frame = 0; frame < 200; frame++)
		{
			Play.Do(frame == 0 || frame == 60 ? "send Post4Blink BlinkSpriteMethod" : "wait 0.034");
			if (!shown && Play.Find("Post4Blink/Icon") != null) shows++;
			shown = Play.Find("Post4Blink/Icon") != null;
		}
		Assert.Equal(4, shows);
	}

	[Fact]
	public void GameManagerEventsPauseFlipTheControllerRestartAndLeave()
	{
		Play.Load(1);
		FirstPersonController fps = Play.Get<FirstPersonController>("Player");
		GameManager_Master master = Play.Get<GameManager_Master>("GameManager");
		// MenuToggle stops time and disables the controller, and InventoryUIToggle restores both.
		Play.Do("send GameManager callEventMenuToggle");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(fps.enabled);
		Play.Do("send GameManager callEventInventoryUIToggle");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(fps.enabled);
		// Game over after mission completion leaves isGameOver false, and the mission panels stay
		// shown.
		Play.Do("send GameManager callEventMissionCompleted", "send GameManager callEventGameOver");
		Assert.NotNull(Play.Find("MissionPanel"));
		Assert.NotNull(Play.Find("LevelComplete"));
		Assert.True(master.isMissionComplete);
		Assert.False(master.isGameOver);
		GameObject before = Play.Find("GameManager");
		// RestartLevel reloads scene 1, destroying the old GameManager, and GoToMenuScene goes to
		// scene 0.
		Play.Do("send GameManager callEventRestartLevel");
		Assert.True(before == null);
		Assert.Equal(1, Application.loadedLevel);
		Play.Do("send GameManager callEventGoToMenuScene");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MissionPanelsNeedBothAndAnEventSetsItsFlagOnlyWithAListener()
	{
		Play.Load(1);
		GameManager_Master master = Play.Get<GameManager_Master>("GameManager");
		GameManager_MissionComplete complete = Play.Get<GameManager_MissionComplete>("GameManager");
		// Without a mission panel, completion shows no LevelComplete and logs no error line.
		complete.panelMission = null;
		Play.Do("send GameManager callEventMissionCompleted");
		Assert.Null(Play.Find("LevelComplete"));
		Assert.Equal(0, Play.Saw("error:"));
		// With the completion component disabled, the mission flag stays false. Once GameOverEvent
		// has any handler, even an empty one, game over sets its flag.
		master.isMissionComplete = false;
		complete.enabled = false;
		Play.Do("send GameManager callEventMissionCompleted");
		Assert.False(master.isMissionComplete);
		master.GameOverEvent += () => { };
		Play.Do("send GameManager callEventGameOver");
		Assert.True(master.isGameOver);
	}

	[Fact]
	public void PlayerHealthFillsTheBarStopsTimeAtZeroAndCapsHealing()
	{
		Play.Load(1);
		Image bar = Play.Get<Image>("HealthBar");
		// Health here runs from 1. Taking 0.25 off gives 0.75, healing 2.0 caps at 1, and taking
		// 1.5 then 0.5 off ends at 0. That stops time fully, unlike the half speed of a post's
		// game over, and shows the failure interstitial.
		Play.Do("send Player CallEventPlayerHealthDeduction 0.25");
		Assert.Equal(0.75f, bar.fillAmount);
		Play.Do("send Player CallEventHealthIncrease 2.0");
		Assert.Equal(1f, bar.fillAmount);
		Play.Do("send Player CallEventPlayerHealthDeduction 1.5", "send Player CallEventPlayerHealthDeduction 0.5");
		Assert.Equal(0f, bar.fillAmount);
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Play.Find("GameOverPanel"));
		Assert.Equal(1, Play.Saw("ads: show failure interstitial"));
	}
}
