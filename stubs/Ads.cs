// Stand-in for the ad services (the ads manager, the banner and interstitial components, and the
// mobile ads SDK's bare types). Ads are not rebuilt: each call prints one line of what would show.
using System;
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowBannerAtTop() => Engine.Print("ads: show banner at top");
	public void ShowBannerAtTopLeft() => Engine.Print("ads: show banner at top left");
	public void HideBanner() => Engine.Print("ads: hide banner");
	public void nativeaddLarge() => Engine.Print("ads: show large native ad");
	public void Nativealargedestroy() => Engine.Print("ads: destroy large native ad");
	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() => Engine.Print("ads: show failure interstitial");
}

public class AdmobVNTIS : MonoBehaviour
{
	public void showBanner() => Engine.Print("ads: show admob banner");
	public void hideBanner() => Engine.Print("ads: hide admob banner");
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial() => Engine.Print("ads: show admob interstitial");
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
