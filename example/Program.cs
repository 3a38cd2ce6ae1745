// The start: it does the host's part that Unity does. It builds each scene that the scripts expect,
// with blank placeholders for the art, loads the splash scene, then reads commands from standard
// input, one a line (see README), and drives the engine stand-in's frame loop.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Runs before Program is first used, so tests that call Do without Main still get the builder
	/// that Application.LoadLevel needs.
	/// </summary>
	static Program () {
		Engine.Build = Build;
	}

	public static void Main () {
		// Sent through Do, so the splash gets its first frame and any failure is printed like a
		// typed command's.
		Do("load splashScene");
		string line;
		while ((line = Console.ReadLine()) != null) Do(line);
	}

	public static void Do (string line) {
		// Runs of spaces give no empty words; a blank line gives none and falls to the empty case.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing word (IndexOutOfRangeException), a bad number (FormatException) or an unknown
		// name, scene, popup or answer (ArgumentException) is printed after the line and reading
		// goes on; other exceptions end the run.
		try {
			switch (words.Length == 0 ? "" : words[0]) {
				case "": break;
				// The scene shows its first frame.
				case "load": Application.LoadLevel(words[1]); Engine.Frame(); break;
				// With no name, Input sees a press for that frame, but no object gets OnMouseDown.
				case "tap": Engine.Tap(words.Length > 1 ? Find(words[1]) : null); break;
				// Invariant culture, so 0.1 parses the same in any locale; Wait rounds to whole
				// .02 s frames, so 0.1 is 5 frames.
				case "wait": Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "trigger": Engine.Trigger(Find(words[1])); break;
				// The sheep, which these scripts don't hold, change lives and score.
				case "lives": Find("gameManager").GetComponent<gameManagerHelper>().lives = int.Parse(words[1]); break;
				case "score": gameManagerHelper.score = int.Parse(words[1]); break;
				case "answer":
					// Only a popup made by Create and not yet answered is open; Answer clears it,
					// so a second answer fails here.
					var prompt = IOSRateUsPopUp.open ?? throw new ArgumentException("no rate prompt is open");
					// The name must match exactly, such as RATED; any other throws
					// ArgumentException.
					prompt.Answer(Enum.Parse<IOSDialogResult>(words[1]));
					break;
				case "show": Console.WriteLine(Show(Find(words[1]))); break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine(line + ": " + e.Message);
		}
	}

	/// <summary>
	/// Throws instead of returning null, so a wrong name reaches Do's catch.
	/// </summary>
	static GameObject Find (string name) => GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);

	// The turn about z in degrees, from -180 to 180.
	public static double Turn (GameObject g) {
		var q = g.transform.rotation;
		// z and w hold the sine and cosine of half the turn, so Atan2 gives half the angle in
		// radians and 360/π makes whole degrees, from -360 to 360, which the remainder folds.
		// Example: a 270 degree turn gives 270, folded to -90.
		return Math.IEEERemainder(Math.Atan2(q.z, q.w) * 360 / Math.PI, 360);
	}

	static string Show (GameObject g) {
		var t = g.transform;
		var sprite = g.GetComponent<SpriteRenderer>();
		// Every object from Make has a SpriteRenderer; the text and volume are added only when
		// those parts exist.
		var c = sprite.color;
		var text = g.GetComponent<GUIText>();
		var audio = g.GetComponent<AudioSource>();
		// Adding zero turns a rounded -0 into 0, so a tiny negative turn prints as 0.
		return FormattableString.Invariant($"{g.name}: at {t.position}, scale {t.localScale}, turned {Math.Round(Turn(g), 1) + 0}, colour ({c.r:0.##}, {c.g:0.##}, {c.b:0.##}, {c.a:0.##}), ")
			+ (sprite.enabled ? "shown" : "hidden")
			+ (text == null ? "" : ", text \"" + text.text + "\"")
			+ (audio == null ? "" : FormattableString.Invariant($", volume {audio.volume:0.###}"));
	}

	// An object at height y with a blank sprite.
	static GameObject Make (string name, float y = 0) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(0, y, 0);
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	static void Build (string scene) {
		// The camera and sound helper are built in every scene before its own objects; the clips
		// are named because PlayClipAtPoint prints the name.
		Make("camera").AddComponent<Camera>().gameObject.AddComponent<cameraHelper>();
		var sound = Make("sound").AddComponent<sound_helper>();
		sound.click = new AudioClip { name = "click" };
		sound.bridgeOpen = new AudioClip { name = "bridgeOpen" };
		switch (scene) {
			case "splashScene":
				Make("splash").AddComponent<splashSceneHelper>();
				Make("logoSheep", 2).AddComponent<logoSheepHelper>();
				Make("logoBelleza", -1).AddComponent<logoBellezaHelper>();
				Make("playButtonSplashPage", -4).AddComponent<playButtonSplashHelper>();
				break;
			case "menuScene":
				var play = Make("playButton", 1);
				play.AddComponent<playButtonHelper>();
				// After the first frame the play button stands at -4, and after 1.5 s at 1.
				var slide = play.AddComponent<slideButtonHelper>();
				slide.moveFromY = -4;
				slide.time = .8f;
				slide.delay = .4f;
				Make("helpButton", -1).AddComponent<helpButtonHelper>();
				Make("rateButton", -2).AddComponent<rateButtonHelper>();
				Make("leaderboardButton", -3).AddComponent<leadersIconHelper>();
				// Only the second button is switched to achievements; the first keeps the field's
				// default.
				Make("achievementsButton", -3).AddComponent<leadersIconHelper>().gotoGamecenter = leadersIconHelper.GotoGamecenter.achievements;
				Make("audioButton", -4).AddComponent<audioButtonHelper>();
				// AddComponent runs Awake at once, so the GUIText is added before its helper.
				Make("bestScore", 3).AddComponent<GUIText>().gameObject.AddComponent<hishscoreDisplayHelper>();
				Make("rateUs").AddComponent<rateUsHelper>();
				Make("star", 4).AddComponent<starHelper>();
				break;
			case "helpScene":
				Make("helpCollider").AddComponent<helpSceneColliderHelper>();
				Make("welcomeHelpImg");
				Make("tapToCloseImg").renderer.enabled = false;
				for (int i = 0; i < 5; i++) {
					var bridge = Make("bridges_" + i, i).AddComponent<helpScenebridgeHelper>();
					// Bridge i stands at y = i; bridges 1 and 3 start open, and only 0 and 1 have
					// CCWBridge set.
					bridge.open = i % 2 == 1;
					bridge.CCWBridge = i < 2;
				}
				break;
			case "level_01":
				var manager = Make("gameManager");
				manager.AddComponent<gameManagerHelper>();
				manager.AddComponent<ifdefIphone>();
				manager.AddComponent<initInterstitial>();
				var pause = Make("pauseButton", 4).AddComponent<pauseButtonHelper>();
				// Prefab takes the buttons out of the scene, so Find misses them and no frame
				// reaches them until they are copied in.
				pause.quitButton = Engine.Prefab(Make("quitButton", 11));
				pause.quitButton.AddComponent<quitButtonHelper>();
				pause.resumeButton = Engine.Prefab(Make("resumeButton", 9));
				pause.resumeButton.AddComponent<resumeButtonHelper>();
				Make("pauseMenu").AddComponent<pauseMenuHelper>();
				// Full at half a unit wide, its left edge at -.25.
				var bar = Make("lifeBar", 5);
				bar.transform.localScale = new Vector3(.5f, 1, 1);
				bar.AddComponent<lifeBarHelper>();
				Make("lifeBarBack", 5).AddComponent<lideBarBackHelper>();
				Make("music").AddComponent<AudioSource>().gameObject.AddComponent<musicHelper>();
				break;
			case "gameOverScene":
				Make("score", 2).AddComponent<GUIText>().gameObject.AddComponent<printCurrentScoreHelper>();
				Make("twitterButton", -1).AddComponent<shareIconHelper>();
				Make("facebookButton", -2).AddComponent<shareIconHelper>().network = shareIconHelper.Network.facebook;
				Make("menuButton", -3).AddComponent<menuButtonHelper>();
				Make("winIcon").AddComponent<winIconHelper>();
				Make("star", 4).AddComponent<starHelper>();
				break;
			// An unknown name throws only after LoadLevel has emptied the scene and the camera and
			// sound objects are built.
			default: throw new ArgumentException("no scene named " + scene);
		}
	}
}
