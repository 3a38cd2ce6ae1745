/*
 * Rate button that slides in from y 0.4 after 0.2 s. A press clicks and pulses to 1.2x, then
 * restores its scale and opens the App Store rating page.
 */
using UnityEngine;

public class rateButtonHelper : MonoBehaviour {
	private Vector3 scale;
	
	// Use this for initialization
	void Start () {
		iTween.MoveFrom(gameObject, iTween.Hash("y", .4f,"time", .8f, "easeType", "easeOutSine", "delay", .2f));
		scale = transform.localScale;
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
		transform.localScale = scale;
		IOSNativeUtility.RedirectToAppStoreRatingPage();
	}
}
