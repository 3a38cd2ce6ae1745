/*
 * Three seconds after the level loads, shrinks the logo to nothing. When that tween finishes, it
 * tells the splash play button to slide in.
 */
using UnityEngine;

public class logoSheepHelper : MonoBehaviour {
	private GameObject playButtonSplash;
		
	// Use this for initialization
	void Start () {
		playButtonSplash = GameObject.Find("playButtonSplashPage");
	}	
	
	// Update is called once per frame
	void Update () {
		if (Time.timeSinceLevelLoad > 3) {
			iTween.ScaleTo(gameObject, iTween.Hash("y", 0f, "x", 0f, "time", .2f,"easeType", "easeOutSine", "oncomplete", "bringPlayButton"));
		}
	}
	
	 
	void bringPlayButton () {
			playButtonSplash.GetComponent<playButtonSplashHelper>().slidePlayButton();
		}
}
