/*
 * Looks up the banner and interstitial ad components on named scene objects at start, hides the
 * banner, and wraps their show and hide calls in private methods.
 */
using UnityEngine;

public class OurAdController : MonoBehaviour {

	private AdmobVNTIS banner;//Access banner adview controling functions
	private AdmobVNTIS_Interstitial AdmobInter;
	
	void Start(){

		//Load up admob banners
		this.banner = (AdmobVNTIS)GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
		this.AdmobInter = (AdmobVNTIS_Interstitial)GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent ("AdmobVNTIS_Interstitial");

		// The banner stays hidden until ShowAdmobBanner runs.
		banner.hideBanner();
			
	}

	private void HideAdmobBanner(){
		banner.hideBanner ();
	}
	private void ShowAdmobBanner(){
		banner.showBanner ();
	}
	private void ShowAdmobInter(){
		AdmobInter.showInterstitial ();
	}
}
