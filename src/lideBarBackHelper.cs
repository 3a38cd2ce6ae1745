/*
 * Each frame, tints the life bar background from the game manager's lives. Below 6 lives it
 * ping-pongs the red channel toward 0.8; otherwise it tweens to pure red.
 */
using UnityEngine;

public class lideBarBackHelper : MonoBehaviour {
	private GameObject gameManager;
	
	private int lives = 20;
	
	
	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find("gameManager");
	}
	
	
	// Update is called once per frame
	void Update () {
		lives = gameManager.transform.GetComponent<gameManagerHelper>().lives;
		if (lives < 6) {
			iTween.ColorTo(gameObject, iTween.Hash("r", .8f, "time", .7f, "easeType", "easeInOutQuad","LoopType","PingPong"));
		}
		if (lives >= 6) {
			iTween.ColorTo (gameObject, iTween.Hash ("g", 0f, "b", 0f, "r", 1f, "time", .7f, "easeType", "easeInOutQuad", "LoopType", "none"));
		}
	}
}
