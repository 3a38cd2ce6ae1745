using UnityEngine;

/// <summary>
/// Slides the object in from moveFromY, with timing set in the inspector.
/// </summary>
public class slideButtonHelper : MonoBehaviour {
	public float time;
	public float moveFromY;
	public float delay;
	
	// Use this for initialization
	void Start () {
		iTween.MoveFrom(gameObject, iTween.Hash("y", moveFromY,"time", time, "easeType", "easeOutSine", "delay", delay));
	}
	
	// Update is called once per frame
	void Update () {
	}		
}
