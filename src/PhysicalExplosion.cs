/*
 * Each frame pushes every CanDestroy collider within Radius away from this point, adding a
 * Rigidbody where one is missing. The object destroys itself after 0.2 seconds, so the push
 * repeats over several frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhysicalExplosion : MonoBehaviour {
	public float Radius;
	public float Force; 
	
	// Update is called once per frame
	void Update () {
		Collider[] Colliders = Physics.OverlapSphere (this.transform.position, Radius);
		for (int i = 0; i < Colliders.Length; i++)
		{
			if (Colliders[i].CompareTag ("CanDestroy")) 
			{
				if (!Colliders[i].GetComponent<Rigidbody> ()) 
				{
					Colliders [i].gameObject.AddComponent<Rigidbody> ();
				}
				Colliders [i].GetComponent<Rigidbody> ().AddExplosionForce (Force, this.transform.position, Radius, 0);

			}
		}
		Destroy (this.gameObject, 0.2f);

	}
	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere (transform.position, Radius);

	}
}
