/*
 * Starts the background music at full volume only when the stored BGSound flag equals 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgMusicSetting : MonoBehaviour {
	public AudioSource audioSource;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("BGSound") == 1) {
		
			audioSource.Play ();
			audioSource.volume = 1.0f;
		}
}	
	
	
}
