using UnityEngine;

/// <summary>
/// Spins 10 degrees per frame, so its speed follows the frame rate.
/// </summary>
public class starHelper : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.forward*10);
	}
}
