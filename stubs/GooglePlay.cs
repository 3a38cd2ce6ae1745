// Stand-in for the games plug-in (Google Play sign-in, leaderboard and achievements) and for its
// singleton base: each call is logged; nothing signs in and no screen opens.
using UnityEngine;

public static class SA_Singleton<T> where T : new() {
	public static readonly T instance = new T();
}

public class GooglePlayConnection {
	public void connect () {
		Debug.Log("Google Play: connect");
	}
}

public class GooglePlayManager {
	public void ShowLeaderBoardsUI () {
		Debug.Log("Google Play: leaderboard UI");
	}

	public void ShowAchievementsUI () {
		Debug.Log("Google Play: achievements UI");
	}
}
