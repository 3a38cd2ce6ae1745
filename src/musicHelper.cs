/*
 * Sets the music volume from the audio toggle at start (0.7 or silent). Once lives fall below
 * zero, it fades by 0.002 per physics step.
 */
using UnityEngine;

public class musicHelper : MonoBehaviour {
	private GameObject gameManager;
	private bool dead = false;
	
	
	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find ("gameManager");	
		if (audioButtonHelper.audioEnable == true) {
			audio.volume = .7f;
		} else {
			audio.volume=0;
		}
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		if (gameManager.transform.GetComponent<gameManagerHelper>().lives < 0) {
			dead = true;
		}
		if (dead == true) {
			if (audio.volume > 0) {
				audio.volume -= .002f;
			}
		}
	}
}
