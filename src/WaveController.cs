using UnityEngine;

public class WaveController : MonoBehaviour {

	// Counted once for each soldier or tank killed.
	public static int TotalSoildersKilled;
}
