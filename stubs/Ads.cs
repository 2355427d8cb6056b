// Stand-ins for the ad plugins the scripts call: Unity Ads, Heyzap and the admob plugin. No ad
// network is here, so none has an ad ready; each call writes one line naming itself and shows
// nothing.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady ()
		{
			Console.WriteLine ("[ads] Advertisement.IsReady() -> false");
			return false;
		}

		public static void Show () => Console.WriteLine ("[ads] Advertisement.Show()");
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool isAvailable ()
		{
			Console.WriteLine ("[ads] HZInterstitialAd.isAvailable() -> false");
			return false;
		}

		public static void Show () => Console.WriteLine ("[ads] HZInterstitialAd.Show()");
	}
}

namespace admob
{
	public class Admob
	{
		static readonly Admob instance = new Admob ();

		public static Admob Instance () => instance;

		public bool isInterstitialReady ()
		{
			Console.WriteLine ("[ads] Admob.isInterstitialReady() -> false");
			return false;
		}

		public void loadInterstitial () => Console.WriteLine ("[ads] Admob.loadInterstitial()");

		public void showInterstitial () => Console.WriteLine ("[ads] Admob.showInterstitial()");

		public void removeNativeBanner (string id) => Console.WriteLine ("[ads] Admob.removeNativeBanner(" + id + ")");
	}
}
