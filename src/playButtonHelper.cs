/*
 * Play button. A press clicks when audio is on and pulses to 1.2x; when the pulse ends, it
 * restores its scale and starts the camera's slide down.
 */
using UnityEngine;

public class playButtonHelper : MonoBehaviour {
	private Vector3 scale;

		
		// Use this for initialization
		void Start () {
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
			Camera.main.GetComponent<cameraHelper>().slideDownStart();
		}
}
