// Stand-in for the ad networks (Unity Ads, Heyzap, AppLovin): shows no ad, prints the one asked for.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	void Ask ([CallerMemberName] string ad = "")
	{
		Console.WriteLine ("ad: " + ad);
	}

	public void ShowBannerAtTop () { Ask (); }
	public void HideBanner () { Ask (); }
	public void ShowInterstitial () { Ask (); }
	public void ShowUnityHeyzappApplovin () { Ask (); }
	public void ShowHeyzappApplovinUnity () { Ask (); }
	public void ShowHeyzappUnity () { Ask (); }
	public void ShowAppLovinHeyzap () { Ask (); }
}
