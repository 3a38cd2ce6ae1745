using UnityEngine;

/// <summary>
/// Moves the logo up to y 2 once 3 seconds have passed.
/// </summary>
public class logoBellezaHelper : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Time.timeSinceLevelLoad > 3) {
			iTween.MoveTo(gameObject, iTween.Hash("y", 2f, "time", .5f,"easeType", "easeInSine"));
		}
	}
}
