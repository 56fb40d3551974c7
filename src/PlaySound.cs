/*
 * Keeps the effects and background-music switches in PlayerPrefs and shows the matching on or off
 * button. The Sound key written here is the one other scripts check before each PlayOneShot. Each
 * click hides the pressed button, shows its opposite and stores the new state.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour
{
		public GameObject BGMusicOn;
		public GameObject BGMusicOff;
		public GameObject soundOnButton;
		public GameObject soundOffButton;
		public AudioSource Audiosource;

		void Start ()
		{	
				Audiosource = transform.GetComponent<AudioSource> ();

				// Sound 1 means effects on. Otherwise SoundSet 1 means the player turned them off.
				// With neither key set, as on a first run, all three keys are set to on.
				if (PlayerPrefs.GetInt ("Sound") == 1) {

						soundOnButton.SetActive (true);
						soundOffButton.SetActive (false);

				} else if (PlayerPrefs.GetInt ("SoundSet") == 1) {
						soundOnButton.SetActive (false);
						soundOffButton.SetActive (true);

				} else {
						PlayerPrefs.SetInt ("SoundSet", 1);

						PlayerPrefs.SetInt ("Sound", 1);
						PlayerPrefs.SetInt ("BGSound", 1);
						soundOnButton.SetActive (true);
						soundOffButton.SetActive (false);
				}
				
			// Background music and the state of its buttons are set in every scene except index 1.
			if(Application.loadedLevel!=1)
			{
				if(PlayerPrefs.GetInt("BGSound")==1)
				{
					
					Audiosource.Play();
					BGMusicOn.SetActive(true);
					BGMusicOff.SetActive(false);
					
				}
				else
				{
					
					
					BGMusicOn.SetActive(false);
					BGMusicOff.SetActive(true);
					
					
				}
			}
		UIEventListener.Get (soundOnButton).onClick +=MyClick;
		UIEventListener.Get (soundOffButton).onClick +=MyClick;
		UIEventListener.Get (BGMusicOn).onClick +=MyClick;
		UIEventListener.Get (BGMusicOff).onClick +=MyClick;
		
	}
	
	void MyClick(GameObject GO)
	{
	
		  if(GO.name == BGMusicOff.name)
		  {
			 	BGMusicOff.SetActive(false);
				BGMusicOn.SetActive(true);
				
				PlayerPrefs.SetInt("BGSound", 1);
				
				// Plays the music source in any scene, index 1 included.
				Audiosource.Play();
		  }
	
		  else 
			  
		  if(GO.name == BGMusicOn.name)
		  {
			  	BGMusicOn.SetActive(false);
				BGMusicOff.SetActive(true);
				
				PlayerPrefs.SetInt("BGSound", 0);
				
				
				Audiosource.Stop();
		  }
		  else if(GO.name == soundOnButton.name)
		  {
			PlayerPrefs.SetInt("Sound", 0);
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);

			
		  }
		  else if(GO.name == soundOffButton.name)
		  {
			PlayerPrefs.SetInt("Sound", 1);
			soundOffButton.SetActive(false);
			soundOnButton.SetActive(true);
			
		  }
	}
}
