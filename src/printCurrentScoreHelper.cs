using UnityEngine;

/// <summary>
/// Counts the shown score up from 0 to the result over 3 seconds.
/// </summary>
public class printCurrentScoreHelper : MonoBehaviour {
	public int temp_score;

	private int score;
	
	// Use this for initialization
	void Start () {
		score = gameManagerHelper.score;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", score, "time", 3f, "onupdate", "scoreCounter"));
	}
	
	// Update is called once per frame
	void Update () {
	}	
	
	/// <summary>
	/// Called on each tween update with the current value.
	/// </summary>
	void scoreCounter(float temp_score) {
		guiText.text = "" + temp_score.ToString("0");
	}		
}
