/*
 * Sets the NavMeshAgent's destination once, in Start, to the object named BoxTerminate, and
 * destroys this object on entering a collider tagged camp.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.Advertisements;

public class EnemyDestinationCamp : MonoBehaviour {
	private GameObject Tent;
	public NavMeshAgent myNavMeshAgent;

	void Start(){
		Tent = GameObject.Find ("BoxTerminate");
		myNavMeshAgent.SetDestination (Tent.transform.position);
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "camp") {
			Destroy (this.gameObject,0);

		}
	}
	void Update () {
	}  
}
