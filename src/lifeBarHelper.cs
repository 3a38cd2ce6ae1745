/*
 * Each physics step, sets the life bar's width from the game manager's lives and moves it left as
 * it shrinks. Once lives go negative, the width is zero from then on.
 */
using UnityEngine;

public class lifeBarHelper : MonoBehaviour {
	private GameObject gameManager;
	
	private int lives = 10;
	
	private Vector3 tempScale;
	
	private Vector3 tempPosition;
	
	public bool dead=false;
	
	private float barXScale;
	
	private float currentSize;
	private float startSize;
	
	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find ("gameManager");	
		// Half the bar's rendered width at its starting scale, the reference the x offset is
		// measured against.
		startSize = renderer.bounds.size.x/2;
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		lives = gameManager.transform.GetComponent<gameManagerHelper>().lives;
		if (dead == false) {
			barXScale = lives/20f;
		} else {
			barXScale = 0;
		}
		if (lives <0) {
			dead = true;
		}
		
		currentSize = renderer.bounds.size.x/2;
		
		
		tempPosition = transform.position;
		tempScale = transform.localScale;
		
		tempScale.x = barXScale/2;
		// Moves left by how much the half-width has shrunk; for example, 2 at start and 1.5 now
		// gives x = -0.5. currentSize is read before the new scale is applied.
		tempPosition.x = -(startSize-currentSize);
		
		transform.localScale = tempScale;
		transform.position = tempPosition;
		
		//color
		GetComponent<SpriteRenderer>().color = new Color(.2f,1,.2f,1);
	}
}
