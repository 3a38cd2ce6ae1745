using UnityEngine;

/// <summary>
/// Main camera; slides down into the game, and up to the pause menu and back.
/// </summary>
public class cameraHelper : MonoBehaviour {
	private Vector3 position;
	
	private GameObject pauseButton;
	
	// Use this for initialization
	void Start () {
		position = transform.position;
		pauseButton = GameObject.Find("pauseButton");
	}
	
	public void slideDownStart () {
		iTween.MoveTo(gameObject, iTween.Hash("y", position.y - 10f, "time", .5f, "easeType", "easeInOutQuad", "oncomplete", "startGame"));
	}
	
	public void slideUp () {
		iTween.MoveTo(gameObject, iTween.Hash("y", position.y + 10f, "time", .5f, "easeType", "easeInOutQuad", "oncomplete", "stopTime"));
	}
	
	public void slideDown () {
		iTween.MoveTo(gameObject, iTween.Hash("y", position.y, "time", .5f, "easeType", "easeInOutQuad", "oncomplete", "closePauseMenu"));
	}
	
	void startGame () {
		Application.LoadLevel("level_01");
	}
	
	// Resume and quit restart time.
	void stopTime () {
		Time.timeScale = 0;
	}
	
	void closePauseMenu () {
		pauseButton.GetComponent<pauseButtonHelper>().destroyButtons = true;
	}
}
