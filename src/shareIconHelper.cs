/*
 * Share button for the last score. It sets up and authenticates the Android Twitter manager,
 * copies the static game score at start, and on a press pulses before opening the Android share
 * intent with a score message.
 */
using UnityEngine;

public class shareIconHelper : MonoBehaviour {
	private Vector3 scale;

	public int score;
	private string shareText;
	public Texture2D shareMadowImg;
	
	public Network network;
	public enum Network {
		twitter,
		facebook
	};
	
	// Use this for initialization
	void Awake () {
		// Init runs in Awake so it comes before the AuthenticateUser call in Start.
		SA_Singleton<AndroidTwitterManager>.instance.Init();
	}
	
	void Start () {
		SA_Singleton<AndroidTwitterManager>.instance.AuthenticateUser();
		score = gameManagerHelper.score;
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
		transform.localScale = scale;
		
		shareText = "--madow--\nI got "+score + " sheep down the mountain! \nhttp://www.sheepgame.example/madow/";
		
		// Both network choices open the same generic share intent: a title, a message with the
		// score, and an empty third argument.
		switch (network) {
			case Network.twitter:
				
				AndroidSocialGate.StartShareIntent("--madow--","I got " + score + " sheep down the mountain! \nhttp://www.sheepgame.example/madow/", "");
				break;
			
			case Network.facebook:
				AndroidSocialGate.StartShareIntent("--madow--","I got "+score + " sheep down the mountain! \nhttp://www.sheepgame.example/madow/", "");
				break;
		}
	}
}
