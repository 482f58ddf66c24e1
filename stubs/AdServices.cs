// Plain stand-ins for the ad and cross-promotion services: each call prints what it would show.
using System;
using UnityEngine;

public class CrossPromotion : MonoBehaviour
{
	public void showCPInterstatial() => Console.WriteLine("Ad: cross-promotion interstitial");
	public void showCPIcon() => Console.WriteLine("Ad: cross-promotion icon");
}

public class AdsInappManager : MonoBehaviour
{
	public void showVideoAd() => Console.WriteLine("Ad: video");
	public void showInterstitialAd() => Console.WriteLine("Ad: interstitial");
	public void showMoreApps() => Console.WriteLine("Ad: more apps");
}
