using UnityEngine;
using UnityEngine.UI;

public class ExplosionControl : MonoBehaviour {
	public GameObject explosion1,explosion2,wall2,wall1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every held frame; repeated SetActive calls change nothing further.
		if (Input.GetKey(KeyCode.Q))
		{
			explosion1.SetActive (true);
		}
		if (Input.GetKey(KeyCode.W))
		{
			wall2.SetActive (true); 
			wall1.SetActive (false);
		}
		if (Input.GetKey(KeyCode.E))
		{
			explosion2.SetActive (true);
		}
	}
}
