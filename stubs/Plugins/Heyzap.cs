// Stand-in for the Heyzap ads SDK for Unity: nothing is fetched or shown. Interstitials are
// available once HeyzapAds.Start has been called; each show writes one Debug.Log line.
using UnityEngine;

namespace Heyzap
{
	public class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		internal static bool started;

		public static void Start (string publisherId, int options)
		{
			started = true;
		}

		public static void ShowMediationTestSuite ()
		{
			Debug.Log ("Heyzap mediation test suite shown");
		}
	}

	public class HZInterstitialAd
	{
		public static void Fetch ()
		{
		}

		public static bool IsAvailable ()
		{
			return HeyzapAds.started;
		}

		public static void Show ()
		{
			Debug.Log ("Heyzap interstitial shown");
		}
	}
}
