using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads the menu, runs frames and turns typed commands into taps, presses, keys and the
/// messages that the scene's buttons and animation events send.
/// </summary>
public static class Program
{
	public const float FrameSeconds = 1f / 30f;

	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene(0);
		Engine.Frame(FrameSeconds);
		string line;
		// QuitRequested is tested before reading, so a quit raised by the game during the last
		// frame ends the loop without waiting for another line.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && Do(line)) { }
	}

	/// <summary>Runs one command; false when it is quit.</summary>
	public static bool Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		// Only these five commands look up w[1] as an object; a bare "tap" has no path, skips the
		// lookup and then misses its two-word case, so it falls to "unknown command".
		bool withPath = w.Length > 1 && (w[0] == "tap" || w[0] == "press" || w[0] == "release" || w[0] == "send" || w[0] == "show");
		GameObject go = withPath ? GameObject.Find(w[1]) : null;
		if (withPath && go == null)
		{
			Console.WriteLine("no active object " + w[1]);
			return true;
		}
		Action act = null;
		switch (w[0])
		{
			case "quit":
				return false;
			case "show":
				Show(go);
				return true;
			case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				// Frames are counted by rounding seconds over the frame length, e.g. "wait 0.5"
				// gives 0.5 / (1/30) = 15 frames; a quit stops the count early.
				for (int i = 0; i < Math.Round(seconds / FrameSeconds) && !Engine.QuitRequested; i++) Engine.Frame(FrameSeconds);
				return true;
			// The key goes into the pressed set and the frame run below with no action moves it
			// into held, so it counts as down for that one frame only.
			case "key" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key):
				Engine.Press(key);
				break;
			case "tap" when w.Length == 2:
				act = () => go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				break;
			case "press" when w.Length == 2:
			case "release" when w.Length == 2:
				// w[0] picks the value sent: true for "press", false for "release".
				act = () => go.SendMessage("OnPress", w[0] == "press", SendMessageOptions.DontRequireReceiver);
				break;
			case "send" when w.Length == 3:
				// Without DontRequireReceiver, an object with no method of that name makes the
				// engine log an error.
				act = () => go.SendMessage(w[2]);
				break;
			case "send" when w.Length == 4:
				// Argument gives null only when the word is neither a number nor the path of an
				// active object.
				object arg = Argument(w[3]);
				if (arg == null)
				{
					Console.WriteLine("no active object " + w[3]);
					return true;
				}
				act = () => go.SendMessage(w[2], arg);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				return true;
		}
		Engine.Frame(FrameSeconds, act);
		return true;
	}

	// A number with a decimal point is a float, one without an int; anything else names an object.
	static object Argument(string text)
	{
		// "2.5" becomes the float 2.5 and "3" the int 3; "1e3" has no point, fails the int parse
		// and is looked up as an object name.
		if (text.Contains('.') && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		if (int.TryParse(text, out int i)) return i;
		// Objects are passed as their Transform, so a receiver must take a Transform or one of its
		// base types.
		return GameObject.Find(text)?.transform;
	}

	static void Show(GameObject under)
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Num(Time.timeScale));
		// With no path every active object is listed, in the engine's creation order; with one,
		// only that object and those beneath it.
		foreach (GameObject go in Engine.Objects.Where(g => g.activeInHierarchy && (under == null || Under(g.transform, under.transform))))
		{
			string line = Path(go.transform) + " " + go.transform.position;
			if (go.GetComponent<Text>() != null) line += " text " + go.GetComponent<Text>().text;
			if (go.GetComponent<UISlider>() != null) line += " slider " + Num(go.GetComponent<UISlider>().sliderValue);
			if (go.GetComponent<Image>() != null) line += " fill " + Num(go.GetComponent<Image>().fillAmount);
			if (go.GetComponent<Camera>() != null) line += " field of view " + Num(go.GetComponent<Camera>().fieldOfView);
			if (go.GetComponent<AudioSource>() != null && go.GetComponent<AudioSource>().isPlaying) line += " playing at volume " + Num(go.GetComponent<AudioSource>().volume);
			Console.WriteLine(line);
		}
	}

	static bool Under(Transform t, Transform root) => t != null && (t == root || Under(t.parent, root));
	/// <summary>
	/// Builds a path such as "HUD/PausePanel/Resume", which GameObject.Find accepts, so a printed
	/// path can be handed back to tap, send or show.
	/// </summary>
	static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	/// <summary>
	/// At most three decimals with no trailing zeros: 1/3 prints as "0.333" and 1 as "1".
	/// </summary>
	static string Num(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);
}
