using UnityEngine;

/// <summary>
/// Splash scene setup; its only action is the Google Play connection request.
/// </summary>
public class splashSceneHelper : MonoBehaviour {

	string firsttime = "firsttime";
	string juniorShepherd = "juniorShepherd";
	string seniorShepherd = "seniorShepherd";
	string masterShepherd = "masterShepherd";
	string saveGold = "saveGold";
	string sheepman = "sheepman";
	string theone = "theone";
	
	private static bool IsInited = false;
	// Use this for initialization
	void Awake () {
		
	}
	
	// Use this for initialization
	void Start () {
		
		// Connects on every splash load.
		SA_Singleton<GooglePlayConnection>.instance.connect();

	}	
	
	// Update is called once per frame
	void Update () {
	}
}
