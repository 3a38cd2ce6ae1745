using UnityEngine;

/// <summary>
/// Audio switch; a tap turns every sound and the music off, and the next tap on again.
/// </summary>
public class audioButtonHelper : MonoBehaviour {
	public static bool audioEnable = true;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnMouseDown () {
		audioEnable = !audioEnable;
	}
}
