using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads one of the example's scenes afresh and plays it through the example's commands.</summary>
static class Play
{
	static Play() => Scenes.Register();

	/// <summary>Loads the scene and runs its first frame; fresh clears what a run keeps.</summary>
	public static void Load(int scene, bool fresh = true)
	{
		if (fresh) PlayerPrefs.DeleteAll();
		Engine.Log.Clear();
		Engine.QuitRequested = false;
		Time.timeScale = 1f;
		WaveController.TotalSoildersKilled = 0;
		Engine.LoadScene(scene);
		Engine.Frame(Program.FrameSeconds);
	}

	/// <summary>Starts the battle at a stored level.</summary>
	public static void Level(int level)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("MyLevel", level);
		Load(1, false);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Do(command);
	}

	public static GameObject Find(string path) => GameObject.Find(path);
	public static T Get<T>(string path) => GameObject.Find(path).GetComponent<T>();
	public static float Bar(string path) => Get<UISlider>(path).sliderValue;
	public static int Saw(string text) => Engine.Log.Count(line => line.Contains(text));
}
