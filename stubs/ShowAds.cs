// Plain stand-in for the game's ad class ShowAds (Chartboost and AdMob interstitials): no ad network
// is reached; each call prints what it would show or load.
using UnityEngine;

public class ShowAds
{
	static ShowAds instance;

	public static ShowAds Instance => instance ?? (instance = new ShowAds());

	public void ShowChartboost() => Host.Print("ad: Chartboost interstitial would show here");

	public void ShowAdmobInterstitial() => Host.Print("ad: AdMob interstitial would show here");

	public void InitializeAdmobInterstitial() => Host.Print("ad: AdMob interstitial would load here");
}
