/*
 * Makes a helper soldier pick a random object tagged Wave1, face it and fire at it in a loop.
 * While searching it plays the idle clip. When the target's tag changes away from Wave1, as the
 * enemy damage handlers do on a kill, it searches again. The search repeats every frame until at
 * least one Wave1 object exists.
 */
using UnityEngine;
using System.Collections;

public class HelpingSoilderController : MonoBehaviour {

	public enum helperMode {Attacking,Searching}
	helperMode selfMode;
	public AudioClip fireClip;
	GameObject targetToAttack;
	public GameObject lightOfGun;

	// Use this for initialization
	void Start () {
	
		selfMode=HelpingSoilderController.helperMode.Searching;
		// With WrapMode.Once the clip stops at its end, so IsPlaying turns false and Update fires
		// again: one shot, flash and sound per clip length.
		GetComponent<Animation>()["MR_Fire_squat"].wrapMode=WrapMode.Once;

	}
	
	// Update is called once per frame
	void Update () {

		if(selfMode==HelpingSoilderController.helperMode.Searching)
		{
			GameObject[] tempObject=GameObject.FindGameObjectsWithTag("Wave1");

			if(tempObject.Length>0)
			{
				targetToAttack=tempObject[Random.Range(0,tempObject.Length)];
				selfMode=HelpingSoilderController.helperMode.Attacking;
			}

		}
		else if(selfMode==HelpingSoilderController.helperMode.Attacking)
		{
			if(targetToAttack.tag=="Wave1")
			{
				transform.LookAt(targetToAttack.transform.position);
			}
			else
			{
				selfMode=HelpingSoilderController.helperMode.Searching;
			}
	
		}

		if(selfMode==HelpingSoilderController.helperMode.Searching)
		{
			if(!GetComponent<Animation>().IsPlaying("MR_IDLE"))
			{
				GetComponent<Animation>().Play("MR_IDLE");	
			}
			
		}
		else if(selfMode==HelpingSoilderController.helperMode.Attacking)
		{
			if(!GetComponent<Animation>().IsPlaying("MR_Fire_squat"))
			{
				LightOfGunON();
				GetComponent<Animation>().Play("MR_Fire_squat");	
			}
		}




	}

	public IEnumerator LightOnForGun()
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
		GetComponent<AudioSource>().PlayOneShot(fireClip);
		}
		lightOfGun.SetActive (true);
		yield return new WaitForSeconds (0.02f);
		lightOfGun.SetActive (false);
	}
	
	
	public void LightOfGunON()
	{
		StartCoroutine(LightOnForGun());
	}



}
