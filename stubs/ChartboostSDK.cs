// Stand-in for the Chartboost ad plug-in: it logs which interstitial was asked for and shows no ad.
using UnityEngine;

namespace ChartboostSDK {
	public enum CBLocation { Pause }

	public static class Chartboost {
		public static void showInterstitial (CBLocation location) {
			Debug.Log("ads: interstitial at " + location);
		}
	}
}
