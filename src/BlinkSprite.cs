/*
 * Hides thisSprite at start. After BlinkSpriteMethod is called, Update toggles the sprite each
 * time more than timeToBlink seconds build up, and it ends hidden after four shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlinkSprite : MonoBehaviour {
	float timeOfStart;
	public float timeToBlink = 0.5f;
	bool startBlink;
	public GameObject thisSprite;
	int counter;

	void Start () {
		thisSprite.SetActive (false);
		counter = 0;
		startBlink = false;
	}
	// Update is called once per frame
	void Update () {
		if (startBlink) {
			if (timeOfStart > timeToBlink) {
				//animate component false
				if (thisSprite.activeSelf == true) {
					thisSprite.SetActive (false);
					// counter counts shows, so the hide after the fourth show stops blinking; a
					// later BlinkSpriteMethod call starts it again.
					if (counter > 3) {
						startBlink = false;
						timeOfStart = 0f;
						counter = 0;
					}
				} else {
					//animate component true
					thisSprite.SetActive (true);
					counter = counter + 1;
				}
				timeOfStart = 0f;
			} else {
				timeOfStart = timeOfStart + Time.deltaTime;
			}

		}
	}
	void BlinkSpriteMethod() {
		if (startBlink == false) {
			timeOfStart = 0f;
			startBlink = true;
			counter = 0;
		}
	}
}
