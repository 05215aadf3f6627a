// Stand-ins for the Unity Ads add-on and the ad wrapper AdsHandler (AdMob interstitials and
// Chartboost): they show no ad and print which call was made.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize (string gameId)
		{
			Console.WriteLine ("Advertisement.Initialize " + gameId + ": no ad");
		}

		public static void Show ()
		{
			Console.WriteLine ("Advertisement.Show: no ad");
		}
	}
}

public class AdsHandler
{
	public static readonly AdsHandler Instance = new AdsHandler ();

	public void InitializeAdmobInterstitial ()
	{
		Console.WriteLine ("AdsHandler.InitializeAdmobInterstitial: no ad");
	}

	public void ShowAdmobInterstitial ()
	{
		Console.WriteLine ("AdsHandler.ShowAdmobInterstitial: no ad");
	}

	public void ShowChartboost ()
	{
		Console.WriteLine ("AdsHandler.ShowChartboost: no ad");
	}
}
