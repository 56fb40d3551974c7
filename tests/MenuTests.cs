using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayShowsTheBarAndLoadsTheBattleOnce()
	{
		Play.Load(0);
		Assert.Equal(1, PlayerPrefs.GetInt("StageNo"));
		Assert.Null(Play.Find("ProgressBar"));
		Play.Do("tap Play", "tap Play");
		Assert.Equal(0.3f / 0.9f, Play.Get<UISlider>("ProgressBar").sliderValue, 3);
		Play.Do("wait 0.067");
		Assert.Equal(1, Application.loadedLevel);
	}
}
