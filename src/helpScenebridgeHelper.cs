using UnityEngine;

/// <summary>
/// Help-scene bridge that toggles between open and closed with a quarter turn.
/// </summary>
public class helpScenebridgeHelper : MonoBehaviour {
	public bool open;
	bool rotating;
	
	/// <summary>
	/// An open bridge starts turned 90 degrees in its opening direction, so the inspector flag and
	/// the pose agree.
	/// </summary>
	public bool CCWBridge=true;		//set this true if the bridge is supposed to rotate counter clockwise when opening
	
	// Use this for initialization
	void Start () {
		if (open == true) {
			if (CCWBridge == true) {
				transform.Rotate(Vector3.forward*90);
			}
			if (CCWBridge == false) {
				transform.Rotate(Vector3.forward * -90);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void rotateBridges() {
		// Presses during a turn are dropped until endRotate clears the flag.
		if (rotating == false) {	
			if (audioButtonHelper.audioEnable == true) {
				sound_helper.Instance.makeBridgeOpen();
			}
			rotating = true;
			open = !open;
			if (CCWBridge == true) {
				if (open == true) {
					rotateRight();
				}
				if (open == false) {
					rotateLeft();
				}
			}
			if (CCWBridge == false) {
				if (open == false) {
					rotateRight();
				}
				if (open == true) {
					rotateLeft();
				}
			}			
		}
	}
	
	void rotateLeft() {
		// RotateBy counts in full turns, so -.25 is a quarter turn, or 90 degrees.
		iTween.RotateBy(gameObject, iTween.Hash("z",-.25,"time",.5f,"easeType","easeInOutQuad","oncomplete","endRotate"));
	}
	
	void rotateRight() {
		iTween.RotateBy(gameObject, iTween.Hash("z",.25,"time",.5f,"easeType","easeInOutQuad","oncomplete","endRotate"));
	}
	
	void endRotate() {
		rotating=false;
	}
}
