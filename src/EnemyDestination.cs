/*
 * Re-aims the NavMeshAgent at the object named MTVR every frame so it follows it, and destroys
 * this object on touching a Player-tagged collider.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.Advertisements;

public class EnemyDestination : MonoBehaviour {
	private GameObject SoldierPoint;
	public NavMeshAgent myNavMeshAgent;

	void Start(){
		SoldierPoint = GameObject.Find ("MTVR");
	}
	
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			Destroy (this.gameObject,0);
		
		}
	}
	void Update () {
		myNavMeshAgent.SetDestination (SoldierPoint.transform.position);
}
}
