/*
 * Drives one enemy tank. It moves toward an attack point, turns to face a player position, then
 * fires on a repeating timer, and each shot sends a damage message to the object tagged
 * GamePlayController. Movement and firing run only while Time.timeScale is exactly 1, so the pause
 * and game-over slow-down freeze the tank. Once it is marked killed it stops acting and turns on
 * its fire effect a single time.
 */
using UnityEngine;
using System.Collections;

public class EnemyControllerTank : MonoBehaviour {
	public enum enemyState {Runing,Attacking,dead,Standing};
	public GameObject lightOfGun;	
	public GameObject targetToLookAt;
	public GameObject positionToAttack;

	public GameObject startPosition;
	public float speed=10.0f;
	private bool attackTarget;
	public float timeToAttackAgain;
	private float timer;
	/// <summary>
	/// Goes from Runing to Attacking when a shot starts, then to Standing once the Tank_Shoot clip
	/// is not playing; each later shot sets Attacking again.
	/// </summary>
	public EnemyControllerTank.enemyState presentState;
	public bool runningPlayer;
	public bool KilledStatusOfEnemy;
	private int health;
	public float tankDamageOnTarget=0.5f;

	public GameObject fireOnDestroy;
	public AudioClip audioClip;
	private bool playOnce;
	

	// Use this for initialization
	void Start () {

		// Start overwrites whatever value the inspector gave this field.
		tankDamageOnTarget=0.5f;

		runningPlayer=true;
		presentState=EnemyControllerTank.enemyState.Runing;
		attackTarget=false;
		timer=0;
		gameObject.transform.position=startPosition.transform.position;
		transform.LookAt(positionToAttack.gameObject.transform.position);

		playOnce=false;
	
	}
	
	// Update is called once per frame
	void Update () {

		if(!KilledStatusOfEnemy)
		{


			if (Time.timeScale == 1)
			{
		
		
				float step=speed*Time.deltaTime;
		
		
				// This branch runs only until the tank first comes within 5 units; after that
				// runningPlayer stays false and the branch is never taken again.
				if(Vector3.Distance(gameObject.transform.position,positionToAttack.gameObject.transform.position)>5.0f && presentState==EnemyControllerTank.enemyState.Runing && runningPlayer)
				{

					transform.position = Vector3.MoveTowards(transform.position,positionToAttack.transform.position,step);
		
			
				}
				else
				{
			
					if(runningPlayer)
					{
				
						// Flips only once, so the turn toward the target happens on a single
						// frame.
						runningPlayer=!runningPlayer;
						this.gameObject.transform.LookAt(targetToLookAt.transform.position);
				
					}

					// attackTarget stays true between shots. The timer below clears it once
					// timeToAttackAgain has passed, so the next frame fires again; with
					// timeToAttackAgain 2 the tank fires about every 2 seconds.
					if(!attackTarget)
					{
						presentState=EnemyControllerTank.enemyState.Attacking;
						attackTarget=true;
						timer=0;
						LightOfGunON();
						AttackTarget();
					}
					else
					{
						timer=timer+Time.deltaTime;

						if(timer>timeToAttackAgain)
						{
							attackTarget=false;
						}
					}
				}

				if(presentState==EnemyControllerTank.enemyState.Attacking)
				{
					if(!GetComponent<Animation>().IsPlaying("Tank_Shoot"))
					{
						LightOfGunON();	
				
						if(PlayerPrefs.GetInt("Sound")==1)
						{
							GetComponent<AudioSource>().PlayOneShot(audioClip);
						}
				
						presentState=EnemyControllerTank.enemyState.Standing;
					}
				}
			}
		}
		else
		{

			if(!playOnce)
			{
				playOnce=true;
				fireOnDestroy.SetActive(true);
			}
		
		}
	
	}

	void AttackTarget()
	{
		// The target is chosen by object name, and any other name sends no damage; each shot deals
		// 0.3.
		if(targetToLookAt.name=="Player1Position")
		{
			GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player1Damaged",0.3f,SendMessageOptions.DontRequireReceiver);
		}
		else if(targetToLookAt.name=="Player2Position")
		{
			
			GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player2Damaged",0.3f,SendMessageOptions.DontRequireReceiver);
		}
		else if(targetToLookAt.name=="Player3Position")
		{
			GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player3Damaged",0.3f,SendMessageOptions.DontRequireReceiver);
		}
		else if(targetToLookAt.name=="Player4Position")
		{
			GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player4Damaged" ,0.3f,SendMessageOptions.DontRequireReceiver);
		}

	}

	


	public IEnumerator LightOnForGun()
	{
	
		yield return new WaitForSeconds (0.02f);
		lightOfGun.SetActive (true);
		yield return new WaitForSeconds (0.02f);
		lightOfGun.SetActive (false);
	}
	
	
	public void LightOfGunON()
	{
		StartCoroutine(LightOnForGun());
	}
	
	
	
	void GetDamageByRocket()
	{
		if(!KilledStatusOfEnemy)
		{
			KilledStatusOfEnemy=true;
			
			gameObject.tag="Wave1Killed";
			
			WaveController.TotalSoildersKilled++;
		}
		
	}

}
