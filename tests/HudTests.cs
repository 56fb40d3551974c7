using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void PauseResumeScreenshotsAndTheButtonsThatLeave()
	{
		Play.Load(1);
		Play.Do("tap Pause");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.NotNull(Play.Find("PausePanel"));
		Assert.Equal(1, Play.Saw("ads: show admob interstitial"));
		Assert.Equal(1, Play.Saw("ads: show admob banner"));
		Play.Do("tap Resume", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Play.Find("PausePanel"));
		Assert.Equal(2, Play.Saw("ads: hide admob banner"));
		Assert.Equal(2, Play.Saw("play gate closing"));
		Assert.Equal(1, Play.Saw("play gate opening"));
		Assert.NotNull(Play.Find("Gate"));
		Play.Do("wait 1");
		Assert.Null(Play.Find("Gate"));
		Play.Do("tap Screenshot", "tap Screenshot");
		Assert.Equal(1, Play.Saw("save screenshot Image0 at 4 times"));
		Assert.Equal(1, Play.Saw("save screenshot Image1 at 4 times"));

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
}
