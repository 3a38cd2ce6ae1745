/*
 * At start, shows a rate-us popup if the player has never answered it and more than five games are
 * counted. The answer is stored in PlayerPrefs when the popup closes.
 */
using UnityEngine;

public class rateUsHelper : MonoBehaviour {
	public int gameCount;
	
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("rated") == false && PlayerPrefs.HasKey ("game_count")==true) {
			gameCount = PlayerPrefs.GetInt ("game_count");
			if (gameCount > 5) {
				IOSRateUsPopUp	template = IOSRateUsPopUp.Create("Like this game?", "please rate us :)");
				template.OnComplete += onRatePopUpClose;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void onRatePopUpClose(IOSDialogResult result) {
		switch (result) {
			case IOSDialogResult.RATED:
				PlayerPrefs.SetString("rated", "yes");
				IOSNativeUtility.RedirectToAppStoreRatingPage();
				break;
			case IOSDialogResult.REMIND :
				// Resetting the counter to 0 keeps the popup away until the count again exceeds
				// five.
				PlayerPrefs.SetInt("game_count", 0);
				break;
			case IOSDialogResult.DECLINED :
				PlayerPrefs.SetString("rated", "no");
				break;
		}
	}
}
