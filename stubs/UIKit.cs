// Stand-in for the UI kit the scripts use (its event listener and slider). A tap on an object sends
// it OnClick; a press sends OnPress(true) and its release OnPress(false).
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	/// <summary>The object's listener, added when it has none.</summary>
	public static UIEventListener Get(GameObject go) => go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();

	void OnClick() => onClick?.Invoke(gameObject);
	void OnPress(bool isPressed) => onPress?.Invoke(gameObject, isPressed);
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}
