using UnityEngine;

/// <summary>
/// Drives the help scene: time stays frozen until a tap, then every bridge flips once and time runs
/// until a trigger fires; a tap then loads the level.
/// </summary>
public class helpSceneColliderHelper : MonoBehaviour {
	private GameObject tapToCloseImg;
	private GameObject welcomeHelpImg;
	private GameObject bridge0;
	private GameObject bridge1;
	private GameObject bridge3;
	private GameObject bridge4;
	private GameObject bridge2;
	
	// Use this for initialization
	void Start () {
		tapToCloseImg = GameObject.Find ("tapToCloseImg");
		welcomeHelpImg = GameObject.Find ("welcomeHelpImg");
		
		bridge0 = GameObject.Find ("bridges_0");
		bridge1 = GameObject.Find ("bridges_1");
		bridge2 = GameObject.Find ("bridges_2");
		bridge3 = GameObject.Find ("bridges_3");
		bridge4 = GameObject.Find ("bridges_4");
		
		// Frozen at start so nothing moves until the first tap.
		Time.timeScale = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {			
			// Only the first tap, on the welcome image, starts time; taps during motion are ignored here.
			if (Time.timeScale == 0f && welcomeHelpImg.renderer.enabled == true) {
				tapToCloseImg.renderer.enabled = false;
				welcomeHelpImg.renderer.enabled = false;
				Time.timeScale = 1f;
				if (audioButtonHelper.audioEnable == true) {
					sound_helper.Instance.makeBridgeOpen ();
				}
				
				bridge0.transform.GetComponent<helpScenebridgeHelper> ().rotateBridges ();
				bridge1.transform.GetComponent<helpScenebridgeHelper> ().rotateBridges ();
				bridge2.transform.GetComponent<helpScenebridgeHelper> ().rotateBridges ();
				bridge3.transform.GetComponent<helpScenebridgeHelper> ().rotateBridges ();
				bridge4.transform.GetComponent<helpScenebridgeHelper> ().rotateBridges ();
			}
			// Once a trigger has shown the tap-to-close prompt, a tap loads the level.
			if (tapToCloseImg.renderer.enabled == true) {
				Application.LoadLevel ("level_01");
			}
		}
	}	
	
	/// <summary>
	/// Any trigger contact freezes time again and shows the tap-to-close prompt.
	/// </summary>
	void OnTriggerEnter2D(Collider2D trigg) {
		tapToCloseImg.renderer.enabled = true;
		Time.timeScale = 0f;
	}	
}
