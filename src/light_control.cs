using UnityEngine;
using UnityEngine.UI;

public class light_control : MonoBehaviour {
	public Light Light;
	private float timeout = 0.5f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The light stays at range 15 for about 0.4 s (0.5 down to 0.1), then goes dark.
		if (timeout > 0.1f)
		{
			timeout -= Time.deltaTime;
			Light.range = 15f;
		
		}
		else 
		{
			Light.range = 0f;
		
		}
		
	}
}
