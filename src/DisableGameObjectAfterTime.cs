/*
 * Plays gateOpenSound on the first Update, then deactivates the object once timeToDisable seconds
 * of real time have passed, unaffected by timeScale.
 */
using UnityEngine;
using UnityEngine.UI;


public class DisableGameObjectAfterTime : MonoBehaviour {
	public float timeToDisable;
	private float tempTime;
	private bool tempTimeStart;
	public AudioClip gateOpenSound;

	// Use this for initialization
	void Start () {
		tempTimeStart = true;
		tempTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		if (tempTimeStart) {
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				GetComponent<AudioSource> ().PlayOneShot (gateOpenSound);
			}
			tempTimeStart = false;
			tempTime = Time.realtimeSinceStartup;
		} else {
			if ((Time.realtimeSinceStartup - tempTime) > timeToDisable)
			{
				// Resetting the flag makes a later re-enable replay the sound and restart the
				// countdown.
				tempTimeStart = true;
				gameObject.SetActive(false);
			}
		}
	}
}
