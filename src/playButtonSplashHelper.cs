using UnityEngine;

/// <summary>
/// Splash play button; its slide upward ends by loading the menu scene.
/// </summary>
public class playButtonSplashHelper : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void slidePlayButton () {
		iTween.MoveTo(gameObject, iTween.Hash("y", 10.8f, "time", .5f,"easeType", "easeOutSine", "oncomplete", "gotoNextScene"));
	}
	
	void gotoNextScene () {
		Application.LoadLevel("menuScene");
	}
}
