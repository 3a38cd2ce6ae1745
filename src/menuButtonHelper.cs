using UnityEngine;

/// <summary>
/// Returns to the menu scene after the press animation.
/// </summary>
public class menuButtonHelper : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {
		if (audioButtonHelper.audioEnable == true) {
			sound_helper.Instance.makeClick();
		}
		iTween.ScaleBy(gameObject,iTween.Hash("x",1.2,"y",1.2f,"time",.2f,"easeType","easeInOutQuad","oncomplete","endClick"));
	}
	
	// Update is called once per frame
	void Update () {
	}	
	
	void endClick () {
		Application.LoadLevel("menuScene");
	}
}
