/*
 * Scene-wide sound player. Awake stores this object in a static field that other scripts call
 * through, and each public method plays one assigned clip at this object's position at the shared
 * volume.
 */
using UnityEngine;

public class sound_helper : MonoBehaviour {
	public static sound_helper Instance;
	
	public AudioClip goatFinish;
	public AudioClip goatFall;
	public AudioClip bridgeOpen;
	
	public AudioClip goatBaa01;
	public AudioClip goatBaa02;
	public AudioClip goatBaa03;
	
	public AudioClip click;
	
	public float volume=1.0f;
	
	void Awake() {
		// A second instance only logs an error and then replaces the stored one, so the last to
		// wake is the one used.
		if (Instance != null) {
			Debug.LogError ("Multiple instances of sound_helper!");
		}
		Instance = this;
	}	
	
	
	public void makeGoatFinish () {
		MakeSound(goatFinish);
	}
	
	public void makeGoatFall () {
		MakeSound(goatFall);
	}
	
	public void makeBridgeOpen () {
		MakeSound(bridgeOpen);
	}
	
	public void makeGoatBaa01 () {
		MakeSound(goatBaa01);
	}
	public void makeGoatBaa02 () {
		MakeSound(goatBaa02);
	}
	public void makeGoatBaa03 () {
		MakeSound(goatBaa03);
	}
	public void makeClick () {
		MakeSound(click);
	}
	
	private void MakeSound(AudioClip originalClip) {
	    AudioSource.PlayClipAtPoint(originalClip, transform.position, volume);
	}
}
