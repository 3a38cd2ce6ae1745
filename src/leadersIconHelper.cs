/*
 * Button that opens either the Google Play leaderboards or the achievements screen, chosen per
 * instance by gotoGamecenter. It opens only after its press animation ends.
 */
using UnityEngine;

public class leadersIconHelper : MonoBehaviour {
	private Vector3 scale;
	
	public GotoGamecenter gotoGamecenter;
	
	public enum GotoGamecenter {
		leaderboard,
		achievements
	};
			
	
	// Use this for initialization
	void Start () {		
		scale = transform.localScale;
	}
	
	void OnMouseDown () {
		if (audioButtonHelper.audioEnable == true) {
			sound_helper.Instance.makeClick();
		}
		iTween.ScaleBy(gameObject,iTween.Hash("x",1.2,"y",1.2f,"time",.2f,"easeType","easeInOutQuad","oncomplete","endClick"));
	}
	
	// Update is called once per frame
	void Update () {
	}	
	
	
	void endClick () {
		// Restores the scale saved in Start, undoing the 1.2x ScaleBy so repeated taps don't keep
		// growing the icon.
		transform.localScale = scale;		
		switch (gotoGamecenter) {
			case GotoGamecenter.leaderboard:
				SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardsUI();
				break;
			case GotoGamecenter.achievements:
				SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
				break;
		}
	}
}
