/*
 * Plays the gate sound on the first frame the object is active, then deactivates the object after
 * timeToDisable real seconds, whatever the time scale. Resetting tempTimeStart lets the next
 * activation play the sound again.
 */
using UnityEngine;

public class PlayGateSound : MonoBehaviour {

	public float timeToDisable;
	private float tempTime;
	private bool tempTimeStart;
	public AudioClip gateOpenSound;
	// Use this for initialization
	void Start () {
		tempTimeStart=true;
		tempTime=Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {

		if(tempTimeStart)
		{
			if(PlayerPrefs.GetInt("Sound")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(gateOpenSound);
			}
			tempTimeStart=false;
			tempTime=Time.realtimeSinceStartup;
		}
		else
		{
			if(Time.realtimeSinceStartup-tempTime>timeToDisable)
			{
				tempTimeStart=true;
				gameObject.SetActive(false);
			}
		}
	
	}
}
