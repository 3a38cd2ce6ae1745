/*
 * Pause button. A press spawns the quit and resume buttons and shows a pause interstitial unless
 * the game is ad-free; when the pulse ends, it slides the camera up.
 */
using UnityEngine;
using ChartboostSDK;

public class pauseButtonHelper : MonoBehaviour {
	public GameObject quitButton;
	public GameObject resumeButton;
	
	public bool destroyButtons;
	
	private bool is_adfree;
	private Vector3 scale;
	
	// Use this for initialization
	void Start () {
		destroyButtons = false;
		scale = transform.localScale;
		// Ad-free only when the stored adfree int equals this exact value; a missing key reads as
		// 0.
		is_adfree = (PlayerPrefs.GetInt("adfree") == 75006);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnMouseDown () {
		// The quit and resume buttons destroy themselves whenever this flag is true, so it is
		// cleared before they are spawned.
		destroyButtons = false;
		if (audioButtonHelper.audioEnable == true) {
			sound_helper.Instance.makeClick();
		}
		iTween.ScaleBy(gameObject,iTween.Hash("x",1.2,"y",1.2f,"time",.2f,"easeType","easeInOutQuad","oncomplete","endClick"));
		Instantiate(quitButton);
		Instantiate(resumeButton);
		if(is_adfree == false)
		{
			Chartboost.showInterstitial(CBLocation.Pause);
		}
	}
	
	
	void endClick () {
		transform.localScale = scale;
		Camera.main.GetComponent<cameraHelper>().slideUp();
	}
}
