/*
 * Resume button that destroys itself in any frame where the pause button's destroyButtons flag is
 * true. A press restores normal time, clicks when audio is on and pulses to 1.2x; when the pulse
 * ends, it resets its scale and slides the camera back down.
 */
using UnityEngine;

public class resumeButtonHelper : MonoBehaviour {
	private Vector3 scale;
	
	private GameObject pauseButton;
	
	// Use this for initialization
	void Start () {
		scale = transform.localScale;
		pauseButton = GameObject.Find ("pauseButton");
	}
	
	// Update is called once per frame
	void Update () {	
		if (pauseButton.GetComponent<pauseButtonHelper>().destroyButtons == true) {
			Destroy (gameObject);
		}
	}
	
	void OnMouseDown () {
		Time.timeScale = 1;
		if (audioButtonHelper.audioEnable == true) {
			sound_helper.Instance.makeClick();
		}
		iTween.ScaleBy(gameObject,iTween.Hash("x",1.2,"y",1.2f,"time",.2f,"easeType","easeInOutQuad","oncomplete","endClick"));
	}	
		
	
	void endClick () {
		transform.localScale = scale;
		Camera.main.GetComponent<cameraHelper>().slideDown();
	}
}
