// Stand-in for the share plug-in (Twitter sign-in and the phone's share sheet): each call is logged
// with what it was given; nothing signs in and nothing is posted.
using UnityEngine;

public class AndroidTwitterManager {
	public void Init () {
		Debug.Log("Twitter: init");
	}

	public void AuthenticateUser () {
		Debug.Log("Twitter: sign-in asked");
	}
}

public static class AndroidSocialGate {
	public static void StartShareIntent (string caption, string message, string image) {
		Debug.Log("share intent: " + caption + " " + message);
	}
}
