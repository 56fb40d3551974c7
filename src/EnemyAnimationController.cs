/*
 * Drives legacy Animation clips and shot sounds for three enemy types, chosen by the GameObject's
 * name. While the enemy lives and timeScale is 1, it reads EnemyController.presentState each
 * frame. An Attacking state plays a fire clip once, flashes the gun light through EnemyController,
 * queues an idle pose and sets the state back to Standing, so each attack EnemyController raises
 * yields one shot. Runing loops a run clip. Once EnemyDamage reports the enemy killed, a death
 * clip plays a single time.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof (AudioSource))]
public class EnemyAnimationController : MonoBehaviour {
	public EnemyController eControllerScript;
	public EnemyDamage eDamage;
	public AudioClip[] audioClips;
	bool playOnce;
	// Use this for initialization
	void Start () {
		playOnce = false;
		eControllerScript = gameObject.GetComponent<EnemyController> ();
		eDamage = gameObject.GetComponent<EnemyDamage>();
		// Only the rifle and gun names get a Once wrap mode and a default clip; audioClips must
		// hold at least two entries for the indexes used here and in Update.
		if (gameObject.name == "Marine_Troop_rifle")
		{
			GetComponent <Animation>().GetClip ("Fire_standing").wrapMode = WrapMode.Once;
			GetComponent <AudioSource> ().clip = audioClips [0];

		} 
		else if (gameObject.name == "Marine_Troop_gun")
		{
			GetComponent <Animation>().GetClip ("MG_TwoHands_shooting_squat").wrapMode = WrapMode.Once;
			GetComponent <AudioSource> ().clip = audioClips [1];
		}

		GetComponent <AudioSource> ().loop = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (eDamage.KilledStatusOfEnemy == false) 
		{
			if(Time.timeScale == 1)
			{
				if (gameObject.name == "Marine_Troop_gun") 
				{
					if(eControllerScript.presentState == "Attacking")
					{
						// Stop runs first, so IsPlaying below is false and the fire clip always
						// restarts from this frame.
						GetComponent <Animation>().Stop();
						if (GetComponent <Animation>().IsPlaying ("MG_TwoHands_shooting_squat") == false) 
						{
							Debug.Log(string.Empty + GetComponent <Animation> ().GetClip ("MG_TwoHands_shooting_squat").wrapMode);
							GetComponent <Animation> ().Play ("MG_TwoHands_shooting_squat");
							eControllerScript.LightOfGunON();
							if (PlayerPrefs.GetInt ("Sound") == 1)
							{
								GetComponent <AudioSource>().PlayOneShot (audioClips[0]);
							}
							// PlayQueued starts the combat pose once the fire clip ends. Setting
							// the state to Standing keeps the shot from replaying next frame until
							// EnemyController sets Attacking again.
							GetComponent <Animation> ().PlayQueued ("MG_Combat_mode_squat");
							eControllerScript.presentState = "Standing";
						}
					}
					else if(eControllerScript.presentState == "Runing")
					{
						if (GetComponent <Animation>().IsPlaying ("MG_Combat_run") == false) 
						{	
							GetComponent <Animation> ().Play("MG_Combat_run");
						}
					}
				}
				else if (gameObject.name == "Marine_Troop_rifle") 
				{
					if(eControllerScript.presentState == "Attacking")
					{
						GetComponent <Animation>().Stop();
						if (GetComponent <Animation>().IsPlaying ("Fire_standing") == false) 
						{
							GetComponent <Animation> ().Play ("Fire_standing");
							eControllerScript.LightOfGunON();
							if (PlayerPrefs.GetInt ("Sound") == 1)
							{
								GetComponent <AudioSource>().PlayOneShot (audioClips[1]);
							}
							GetComponent <Animation> ().PlayQueued ("Pointing_standing");
							eControllerScript.presentState = "Standing";
						}
					}
					else if(eControllerScript.presentState == "Runing")
					{
						if (GetComponent <Animation>().IsPlaying ("Run") == false) 
						{	
							GetComponent <Animation> ().Play("Run");
						}
					}
				}
				else if (gameObject.name == "Marine_Troop_RocketGun") 
				{
					if(eControllerScript.presentState == "Attacking")
					{
						// With no Stop here, a fire clip still running blocks a new one and leaves
						// the state Attacking until it ends.
						if (GetComponent <Animation>().IsPlaying ("MRG_Fire_standing") == false) 
						{
							eControllerScript.presentState = "Standing";
							GetComponent <Animation> ().Play ("MRG_Fire_standing");
							GetComponent <Animation> ().PlayQueued ("MRG_Pointing_standing");
						}
					}
					else if(eControllerScript.presentState == "Runing")
					{
						if (GetComponent <Animation>().IsPlaying ("MRG_Run") == false) {
							GetComponent <Animation> ().Play ("MRG_Run");
						}
					}
				}
			}
		}
		else 
		{
			// playOnce keeps the death clip from restarting every frame.
			if(playOnce == false)
			{
				playOnce = true;
				if(gameObject.name == "Marine_Troop_gun")
				{
					GetComponent<Animation>().Play("MG_Die_on_belt");
				}
				else if(gameObject.name == "Marine_Troop_rifle")
				{
					GetComponent <Animation>().Play("Daying_on_belt");
				}
				else if(gameObject.name == "Marine_Troop_RocketGun")
				{
					GetComponent <Animation>().Play("MRG_Daying_on_belt");
				}
			}
		}
	}
}
