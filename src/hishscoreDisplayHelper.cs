using UnityEngine;

/// <summary>
/// Shows the stored best score; a missing key reads as 0.
/// </summary>
public class hishscoreDisplayHelper : MonoBehaviour {
	int savedHighScore;
		
	// Use this for initialization
	void Start () {
		savedHighScore = PlayerPrefs.GetInt("high_score");
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "best score " + savedHighScore.ToString("0");		
	}
}
