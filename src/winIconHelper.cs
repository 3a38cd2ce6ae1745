/*
 * One-shot effect: over 1.5 s the icon tilts by a small random turn, rises one unit, grows 4.5x
 * and fades out. It destroys itself when the rotation ends.
 */
using UnityEngine;

public class winIconHelper : MonoBehaviour {
	private float randHeartRotation;
	
	// Use this for initialization
	void Start () {
		// iTween's RotateBy counts in full turns, so ±0.05 is at most 18 degrees.
		randHeartRotation = Random.Range(-.05f,.05f);
		transform.rotation = new Quaternion(0, 0, 0, 0);
		
		iTween.RotateBy(gameObject,iTween.Hash("z",randHeartRotation,"time",1.5f,"easeType","easeInOutQuad","oncomplete","endRotate"));
		iTween.MoveBy(gameObject,iTween.Hash("y",1f,"time",1.5f,"easeType","easeOutQuint"));
		iTween.ScaleBy(gameObject,iTween.Hash("y",4.5f,"x",4.5f,"time",1.5f,"easeType","easeInOutQuad"));
		iTween.ColorTo(gameObject,iTween.Hash("alpha",0f,"time",1.5f,"easeType","easeInQuint"));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void endRotate () {
		Destroy(gameObject);
	}
}
