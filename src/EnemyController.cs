/*
 * Moves an enemy from startPosition toward positionToAttack, then turns it to face targetToLookAt
 * and attacks on a timer. Update steps it forward while it is farther than 3 units and in the
 * Runing state. After that, each attack sends one damage message to the object tagged
 * GamePlayController; the target's name chooses the message and this object's name chooses the
 * amount. presentState is a string shared with EnemyAnimationController, which turns Attacking
 * back into Standing after playing the shot. Movement and attacks pause while timeScale is not
 * exactly 1 or EnemyDamage marks the enemy killed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyController : MonoBehaviour {
	public enum enemyState
	{
		Runing,
		Attacking,
		Standing,
		dieing,
		dead
	}
	public GameObject lightOfGun,targetToLookAt,positionToAttack,startPosition;
	/// <summary>
	/// Start resets these six damage amounts to the same defaults, so inspector edits to them have
	/// no effect.
	/// </summary>
	public float speed = 10.0f,gunDamageOnPlayer = 0.2f,rifleDamageOnPlayer = 0.3f,
	rocketDamageOnPlayer = 0.4f,gunDamageOnTarget = 0.1f,rifleDamageOnTarget = 0.2f,rocketDamageOnTarget = 0.5f;
	bool attackTarget;
	/// <summary>
	/// Seconds between attacks; timer counts up to it while attackTarget is true.
	/// </summary>
	public float timeToAttackAgain;
	float timer;
	public string presentState;
	public EnemyDamage eDamage;
	/// <summary>
	/// Cleared once the enemy first stops, so after that it never walks again, even if moved beyond
	/// 3 units.
	/// </summary>
	public bool runningPlayer;

	// Use this for initialization
	void Start () {
		gunDamageOnPlayer = 0.2f;
		rifleDamageOnPlayer = 0.3f;
		rocketDamageOnPlayer = 0.4f;
		gunDamageOnTarget = 0.1f;
		rifleDamageOnTarget = 0.2f;
		rocketDamageOnTarget = 0.5f;
		runningPlayer = true;
		eDamage = gameObject.GetComponent<EnemyDamage> ();
		// The enum name is turned into a string so it compares with the literals used here and in
		// EnemyAnimationController; the Runing spelling must match.
		presentState = string.Empty + enemyState.Runing; 
		attackTarget = false;
		timer = 0.0f;
		gameObject.transform.position = startPosition.transform.position;	
		transform.LookAt (positionToAttack.gameObject.transform.position);
	}

	// Update is called once per frame
	void Update () {
		if (eDamage.KilledStatusOfEnemy == false) 
		{
			if(Time.timeScale == 1)
			{
				// Example: speed 10 at 60 frames per second gives about 0.17 units per frame.
				var step = speed * Time.deltaTime; // calculate distance to move
				if(Vector3.Distance (gameObject.transform.position, positionToAttack.gameObject.transform.position) > (3) && presentState == "Runing" && runningPlayer == true)
				{
					transform.position = Vector3.MoveTowards(transform.position, positionToAttack.transform.position, step);	
					transform.LookAt(positionToAttack.gameObject.transform.position);
				}
				else
				{
					//can stop
					if(runningPlayer == true)
					{
						runningPlayer = !runningPlayer;
						gameObject.transform.LookAt (targetToLookAt.transform.position);
					}
					// attackTarget gates attacks: one fires on arrival, and another fires the
					// frame after timer exceeds timeToAttackAgain. Example: with 2 seconds,
					// attacks come at arrival and then roughly every 2 seconds plus a frame.
					if(attackTarget == false)
					{
						presentState = string.Empty + enemyState.Attacking;
						attackTarget = true;
						timer = 0.0f;
						AttackTarget();		
					}
					else 
					{
						timer = timer + Time.deltaTime;
						if(timer > timeToAttackAgain)
						{
							attackTarget = false;
						}
					}
				}	
			}
		}
	}

	/// <summary>
	/// Damage goes out only when both this object's name and targetToLookAt's name match known
	/// ones; otherwise nothing is sent. The rocket type also asks its own object to launch a rocket
	/// before reporting damage.
	/// </summary>
	void AttackTarget()
	{
		if(gameObject.name == "Marine_Troop_gun")
		{
			if(targetToLookAt.name == "Player1Position")
			{
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player1Damaged",gunDamageOnPlayer,SendMessageOptions.DontRequireReceiver);		
			}
			else if(targetToLookAt.name == "Player2Position")
			{ 
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player2Damaged",gunDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player3Position")
			{ 
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player3Damaged",gunDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player4Position")
			{ 
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player4Damaged",gunDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "TargetTruck")
			{
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("TargetObject",gunDamageOnTarget,SendMessageOptions.DontRequireReceiver);
			}
		}
		else if(gameObject.name == "Marine_Troop_rifle")
		{
			if(targetToLookAt.name == "Player1Position")
			{
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player1Damaged",rifleDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player2Position")
			{ 
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player2Damaged",rifleDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player3Position")
			{ 
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player3Damaged",rifleDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player4Position")
			{ 
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player4Damaged",rifleDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "TargetTruck")
			{
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("TargetObject",rifleDamageOnTarget,SendMessageOptions.DontRequireReceiver);
			}
		}
		else if(gameObject.name == "Marine_Troop_RocketGun")
		{
			if(targetToLookAt.name == "Player1Position")
			{
				gameObject.SendMessage("LaunchRocketNow",SendMessageOptions.DontRequireReceiver);
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player1Damaged",rocketDamageOnPlayer,SendMessageOptions.DontRequireReceiver);	
			}
			else if(targetToLookAt.name == "Player2Position")
			{
				gameObject.SendMessage("LaunchRocketNow",SendMessageOptions.DontRequireReceiver);
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player2Damaged",rocketDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player3Position")
			{
				gameObject.SendMessage("LaunchRocketNow",SendMessageOptions.DontRequireReceiver);
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player3Damaged",rocketDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "Player4Position")
			{
				gameObject.SendMessage("LaunchRocketNow",SendMessageOptions.DontRequireReceiver);
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("Player4Damaged",rocketDamageOnPlayer,SendMessageOptions.DontRequireReceiver);
			}
			else if(targetToLookAt.name == "TargetTruck")
			{
				gameObject.SendMessage("LaunchRocketNow",SendMessageOptions.DontRequireReceiver);
				GameObject.FindGameObjectWithTag("GamePlayController").SendMessage("TargetObject",rocketDamageOnTarget,SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	/// <summary>
	/// Flashes lightOfGun for 0.04 seconds of scaled time. LightOfGunON starts it as a coroutine,
	/// as EnemyAnimationController does on each gun or rifle shot.
	/// </summary>
	public IEnumerator LightOnForGun()
	{
		lightOfGun.SetActive (true);
		yield return new WaitForSeconds (0.04f);
		lightOfGun.SetActive (false);
	}
	public void LightOfGunON()
	{
		StartCoroutine (LightOnForGun ());
	}
}
