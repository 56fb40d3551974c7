/*
 * Every frame, activates the enemy group for the current level and deactivates the rest, reading
 * level flags from WholeGameManager.ins. The first true flag in the order L4, L5, L6, L8, L9, L10
 * wins, so only one branch runs per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class EnemyPosition : MonoBehaviour {

	/// <summary>
	/// All seven must be assigned, since every branch touches each one.
	/// </summary>
	public GameObject Enemy4,Enemy5, Enemy6, Enemy8, Enemy9, Enemy10,Enemy10_1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// When none of these flags is set, nothing changes and the groups keep whatever state they
		// had.
		if (WholeGameManager.ins.L4) {
			Enemy4.SetActive (true);
			Enemy5.SetActive (false);
			Enemy6.SetActive (false);
			Enemy8.SetActive (false);
			Enemy9.SetActive (false);
			Enemy10.SetActive (false);
			Enemy10_1.SetActive (false);

			
		} else if (WholeGameManager.ins.L5) {
			
			Enemy4.SetActive (false);
			Enemy5.SetActive (true);
			Enemy6.SetActive (false);
			Enemy8.SetActive (false);
			Enemy9.SetActive (false);
			Enemy10.SetActive (false);
			Enemy10_1.SetActive (false);
			

		}
		else if (WholeGameManager.ins.L6) {
			
			Enemy4.SetActive (false);
			Enemy5.SetActive (false);
			Enemy6.SetActive (true);
			Enemy8.SetActive (false);
			Enemy9.SetActive (false);
			Enemy10.SetActive (false);
			Enemy10_1.SetActive (false);
			

		}
		else if (WholeGameManager.ins.L8) {
			
			Enemy4.SetActive (false);
			Enemy5.SetActive (false);
			Enemy6.SetActive (false);
			Enemy8.SetActive (true);
			Enemy9.SetActive (false);
			Enemy10.SetActive (false);
			Enemy10_1.SetActive (false);
			

		}
		else if (WholeGameManager.ins.L9) {
			
			Enemy4.SetActive (false);
			Enemy5.SetActive (false);
			Enemy6.SetActive (false);
			Enemy8.SetActive (false);
			Enemy9.SetActive (true);
			Enemy10.SetActive (false);
			Enemy10_1.SetActive (false);
			
		}
		else if (WholeGameManager.ins.L10) {
			
			Enemy4.SetActive (false);
			Enemy5.SetActive (false);
			Enemy6.SetActive (false);
			Enemy8.SetActive (false);
			Enemy9.SetActive (false);
			// Level 10 is the only case that turns on two groups at once.
			Enemy10.SetActive (true);
			Enemy10_1.SetActive (true);
			
		}

	}
}
