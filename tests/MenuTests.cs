/*
 * Checks the main menu (scene 0) and the sound settings. It covers the Play button's progress bar
 * and single load, the store button, and Escape quitting. It also covers the sound and music
 * toggles stored in PlayerPrefs, muting, and how stored choices carry into later loads and the
 * battle scene.
 */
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
		// Two taps start only one load. The slider shows progress 0.3 out of the 0.9 the load
		// climbs to, about 0.333, and two frames later scene 1 is loaded.
		Play.Do("tap Play", "tap Play");
		Assert.Equal(0.3f / 0.9f, Play.Get<UISlider>("ProgressBar").sliderValue, 3);
		Play.Do("wait 0.067");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreGamesOpensTheStoreEscapeQuitsAndPlayElsewhereGoesBackToTheMenu()
	{
		Play.Load(0);
		Play.Do("tap MoreGames");
		// MoreGames prints one device line that opens the developer's store page.
		Assert.Equal(1, Play.Saw("device: open https://play.google.com/store/apps/developer"));
		Play.Do("key Escape");
		Assert.True(Engine.QuitRequested);

		Play.Load(1);
		// A menu controller built by hand inside scene 1: its Play tap returns to scene 0 instead
		// of loading the battle.
		MainMenuController menu = new GameObject("Menu").AddComponent<MainMenuController>();
		menu.playButton = new GameObject("Play");
		menu.moreGamesButton = new GameObject("MoreGames");
		menu.progressBar = new GameObject("ProgressBar").AddComponent<UISlider>();
		Play.Do("wait 0.1", "tap Play", "wait 0.2");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SoundAndMusicButtonsSwapStoreAndPlay()
	{
		Play.Load(0);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundSet"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		// A first run stores SoundSet and Sound as 1 and starts the menu music looped, once.
		Assert.Equal(1, Play.Saw("play menu music looped"));
		Assert.Null(Play.Find("SoundOff"));
		Play.Do("tap SoundOn");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Null(Play.Find("SoundOn"));
		Play.Do("tap SoundOff");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.NotNull(Play.Find("SoundOn"));
		Play.Do("tap MusicOn");
		Assert.Equal(0, PlayerPrefs.GetInt("BGSound"));
		Assert.Equal(1, Play.Saw("stop menu music"));
		Assert.Null(Play.Find("MusicOn"));
		Play.Do("tap MusicOff");
		Assert.Equal(1, PlayerPrefs.GetInt("BGSound"));
		Assert.Equal(2, Play.Saw("play menu music looped"));

		// Mute pauses the AudioListener and shows MuteMark, and SoundOn undoes both.
		Play.Do("send Mute SoundMuteOn");
		Assert.True(AudioListener.pause);
		Assert.NotNull(Play.Find("MuteMark"));
		Play.Do("send Mute SoundOn");
		Assert.False(AudioListener.pause);
		Assert.Null(Play.Find("MuteMark"));

		// Loading with false keeps the prefs set above. Saw's counts restart at the load: menu
		// music played twice above, yet it counts 0 here.
		Play.Load(1, false);
		Assert.Equal(0, Play.Saw("menu music"));
		Assert.Equal(1, Play.Saw("play battle music"));
		Assert.Equal(1f, Play.Get<AudioSource>("Music").volume);
		Play.Do("key Escape");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void ALaterRunKeepsTheStoredChoices()
	{
		Play.Load(0);
		Play.Do("tap SoundOn", "tap MusicOn");
		// The second run starts with the stored choices: the off buttons are shown, the menu music
		// stays silent, and so does the battle music in scene 1.
		Play.Load(0, false);
		Assert.NotNull(Play.Find("SoundOff"));
		Assert.Null(Play.Find("SoundOn"));
		Assert.NotNull(Play.Find("MusicOff"));
		Assert.Equal(0, Play.Saw("play menu music"));
		Play.Load(1, false);
		Assert.Equal(0, Play.Saw("play battle music"));
	}
}
