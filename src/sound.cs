using UnityEngine;

public class sound : MonoBehaviour {
	public GameObject mute;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// AudioListener.pause halts every audio source at once. The mute object shows that state.
	/// </summary>
	public void SoundMuteOn()
	{  
		mute.SetActive (true);
		AudioListener.pause = true;
	}


	/// <summary>
	/// Undoes SoundMuteOn and resumes all paused audio.
	/// </summary>
	public void SoundOn()
	{
		
		AudioListener.pause = false;
		mute.SetActive (false);

	}
}
