using UnityEngine;

/// <summary>
/// Holds the lives and the score of the game; the first step with lives below zero ends the game,
/// counting it and storing the score when it beats the best.
/// </summary>
public class gameManagerHelper : MonoBehaviour {
	public int lives = 20;
	
	public static int score;
	
	private bool dead = false;
	
	// Use this for initialization
	void Start () {
		score = 0;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (lives < 0 && dead == false) {
			dead = true;
			PlayerPrefs.SetInt("game_count", PlayerPrefs.GetInt("game_count") + 1);
			if (score > PlayerPrefs.GetInt("high_score")) {
				PlayerPrefs.SetInt("high_score", score);
			}
		}
	}
}
