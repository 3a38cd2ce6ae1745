/*
 * Quit button that destroys itself in any frame where the pause button's destroyButtons flag is
 * true. A press restores normal time, clicks when audio is on and shrinks the button to zero; when
 * that shrink ends, it loads the menu scene.
 */
using UnityEngine;

public class quitButtonHelper : MonoBehaviour {
	private Vector3 scale;
	
	private GameObject pauseButton;
	
	// Use this for initialization
	void Start () {
		scale = transform.localScale;
		pauseButton = GameObject.Find("pauseButton");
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
		iTween.ScaleBy(gameObject,iTween.Hash("x",0,"y",0,"time",.2f,"easeType","easeInOutQuad","oncomplete","endClick"));
	}	
		
	
	void endClick () {
		Application.LoadLevel("menuScene");
	}
}
