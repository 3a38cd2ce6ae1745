// Stand-in for the store plug-in (the rating page and the rate-us popup): each call is logged and
// nothing opens. The open popup is kept until the player's answer, from the start or a test, comes.
using System;
using UnityEngine;

public enum IOSDialogResult { RATED, REMIND, DECLINED }

public static class IOSNativeUtility {
	public static void RedirectToAppStoreRatingPage () {
		Debug.Log("store: rating page");
	}
}

public class IOSRateUsPopUp {
	public static IOSRateUsPopUp open;

	public event Action<IOSDialogResult> OnComplete;

	public static IOSRateUsPopUp Create (string title, string message) {
		Debug.Log("store: rate prompt: " + title + " " + message);
		return open = new IOSRateUsPopUp();
	}

	public void Answer (IOSDialogResult result) {
		open = null;
		OnComplete?.Invoke(result);
	}
}
