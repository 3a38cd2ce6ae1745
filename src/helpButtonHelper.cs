/*
 * Help button that slides in from y 0.4 on start. A press plays a click when audio is on and
 * pulses it to 1.2x; when the pulse ends, it restores its scale and loads the help scene.
 */
using UnityEngine;

public class helpButtonHelper : MonoBehaviour {
	private Vector3 scale;
		
	// Use this for initialization
	void Start () {
		iTween.MoveFrom(gameObject, iTween.Hash("y", .4f,"time", .8f, "easeType", "easeOutSine", "delay", .6f));
		scale = transform.localScale;
	}
	
	void OnMouseDown () {
		if (audioButtonHelper.audioEnable == true) {
			sound_helper.Instance.makeClick();
		}
		iTween.ScaleBy(gameObject, iTween.Hash("x", 1.2,"y", 1.2f, "time",.2f, "easeType", "easeInOutQuad", "oncomplete", "endClick"));
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	void endClick () {
		transform.localScale = scale;			
		Application.LoadLevel("helpScene");
	}
}
