/*
 * Tracks one soldier's hit points and kill state and handles four kinds of hit. Each handler acts
 * only while the soldier is not yet killed, so every enemy adds at most one to
 * WaveController.TotalSoildersKilled and plays its kill sound at most once. The new tag also drops
 * it from any search for Wave1.
 */
using UnityEngine;

public class EnemyDamage : MonoBehaviour {



	public bool KilledStatusOfEnemy;
	private int health;
	public AudioClip killSound;
	// Use this for initialization
	void Start () {
	
		health = 100;
		KilledStatusOfEnemy=false;
	}

	void GetDamage()
	{
		if(!KilledStatusOfEnemy)
		{
			KilledStatusOfEnemy=true;

			gameObject.tag="Wave1Killed";

			if(PlayerPrefs.GetInt("Sound")==1)
			{
				this.GetComponent<AudioSource>().PlayOneShot(killSound);
			}

			WaveController.TotalSoildersKilled++;

		}
			
	}

	void GetDamageOnHead()
	{
		if(!KilledStatusOfEnemy)
		{
			KilledStatusOfEnemy=true;
			
			gameObject.tag="Wave1Killed";
			
			if(PlayerPrefs.GetInt("Sound")==1)
			{
				this.GetComponent<AudioSource>().PlayOneShot(killSound);
			}
			
			WaveController.TotalSoildersKilled++;			
			
		}
		
	}
	void GetDamageOnBody()
	{
		if(!KilledStatusOfEnemy)
		{
			health-= 50;
			
			if(health<=0)
			{
				KilledStatusOfEnemy=true;
				
				gameObject.tag="Wave1Killed";
				
				if(PlayerPrefs.GetInt("Sound")==1)
				{
					this.GetComponent<AudioSource>().PlayOneShot(killSound);
				}
				
				WaveController.TotalSoildersKilled++;
			}
		}
		
	}

	void GetDamageOnLegOrSolder()
	{
		if(!KilledStatusOfEnemy)
		{
			// A leg hit takes three shots from full health (100, 65, 30, -5) and a body hit takes
			// two; the two kinds add up, e.g. body then two legs gives 100, 50, 15, -20.
			health-= 35;
			
			if(health<=0)
			{
				KilledStatusOfEnemy=true;
				
				gameObject.tag="Wave1Killed";
				if(PlayerPrefs.GetInt("Sound")==1)
				{
					this.GetComponent<AudioSource>().PlayOneShot(killSound);
				}
				WaveController.TotalSoildersKilled++;
			}
			
		}
		
	}

}
