/*
 * Public methods that move GunHolder under Thumb or back under Gun and hide or show GunMagazine.
 * Setting transform.parent keeps GunHolder's world position.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReloadAnimationCorrection : MonoBehaviour {
	public GameObject GunHolder;
	public GameObject Thumb,Gun,GunMagazine;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void CorrectionSetParent()
	{
		GunHolder.transform.parent = Thumb.transform;
	}
	public void CorrectionSetChild()
	{
		GunHolder.transform.parent = Gun.transform;
	}
	public void DisableMagazine()
	{
		GunMagazine.SetActive (false);
	}
	public void EnableMagazine()
	{
		GunMagazine.SetActive (true);	
	}
}
