using UnityEngine;

/// <summary>
/// Pause overlay; time stays stopped from its creation until it is tapped.
/// </summary>
public class pauseMenuHelper : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		// Time resumes before the shrink tween, so that tween can run at all.
		Time.timeScale = 1;
		if (audioButtonHelper.audioEnable == true) {
			sound_helper.Instance.makeClick();
		}
		iTween.ScaleBy(gameObject,iTween.Hash("x",.2,"y",.2f,"time",.2f,"easeType","easeInOutQuad","oncomplete","endClick"));
	}	
		
	
	void endClick () {
		Destroy(gameObject);
	}
}
