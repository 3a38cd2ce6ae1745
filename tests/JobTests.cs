/*
 * Each test plays one job through Program.Do, the same commands that standard input would give,
 * then checks the logged console text, transforms, Time.timeScale and PlayerPrefs. The constructor
 * sends console output to a fresh StringWriter and resets the static state that would carry over
 * from the test before. Run hands back only the text logged since its last call, so each check
 * sees one step's output. Play and the small lookups keep the tests short; a lookup on an object
 * that is gone throws.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One test for each job of the game, driven through the start's commands, then the rules the jobs
// rest on. The engine's state is static, so all stay in this one class and run one at a time.
public class JobTests {
	/// <summary>
	/// Debug.Log, Debug.LogError and the show command all write here once Console.SetOut has run.
	/// </summary>
	readonly StringWriter log = new StringWriter();
	/// <summary>
	/// Length of the log already returned by Run.
	/// </summary>
	int seen;

	public JobTests () {
		Console.SetOut(log);
		// PlayerPrefs, the audio switch and timeScale are static and outlive a scene load, so
		// without this reset one test's games, silence or stopped clock would reach the next.
		PlayerPrefs.DeleteAll();
		audioButtonHelper.audioEnable = true;
		Time.timeScale = 1;
	}

	// Runs the commands and returns what was logged since the last call.
	string Run (params string[] commands) {
		foreach (var c in commands) Program.Do(c);
		var text = log.ToString();
		// Example: a log of 40 characters with seen at 25 returns the last 15 and moves seen to
		// 40.
		var added = text.Substring(seen);
		seen = text.Length;
		return added;
	}

	static Transform At (string name) => GameObject.Find(name).transform;
	/// <summary>
	/// Rounded to 3 places because the float trigonometry leaves small errors; 89.99997 becomes 90,
	/// which exact asserts can match.
	/// </summary>
	static double Turn (string name) => Math.Round(Program.Turn(GameObject.Find(name)), 3);
	static T Part<T> (string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	// A game of level_01 that scores and is lost.
	void Play (int score) => Run("load level_01", "tap pauseMenu", "score " + score, "lives -1", "wait 0.1");

	[Fact]
	public void Splash_connects_and_reaches_the_menu () {
		// 3.6 s at the .02 s step is 180 frames.
		Assert.Contains("Google Play: connect", Run("load splashScene", "wait 3.6"));
		Assert.Equal(0, At("logoSheep").localScale.x);
		Assert.Equal(2, At("logoBelleza").position.y, 3);
		// Held before the splash gives way to the menu: after the load Find no longer sees the
		// object, but this Transform can still be read.
		var button = At("playButtonSplashPage");
		Run("wait 0.2");
		Assert.Equal(10.8, button.position.y, 3);
		Assert.Equal("menuScene", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_buttons_slide_in_and_the_star_turns () {
		Run("load menuScene");
		Assert.Equal(-4, At("playButton").position.y);
		// The load's single frame has already moved both from their built heights of -1 and -2.
		Assert.Equal(.4, At("helpButton").position.y, 3);
		Assert.Equal(.4, At("rateButton").position.y, 3);
		Assert.Equal(10, Turn("star"));
		// 75 frames, so the play button's .8 s slide after its .4 s delay ends by 1.2 s.
		Run("wait 1.5");
		Assert.Equal(1, At("playButton").position.y, 3);
		Assert.Equal(-1, At("helpButton").position.y, 3);
		Assert.Equal(-2, At("rateButton").position.y, 3);
		// 76 frames: 760 degrees.
		Assert.Equal(40, Turn("star"));
	}

	[Fact]
	public void Play_slides_the_camera_down_into_the_level () {
		Run("load menuScene", "wait 1.5");
		Assert.Contains("sound: click", Run("tap playButton", "wait 0.1"));
		Assert.True(At("playButton").localScale.x > 1);
		Run("wait 0.4");
		// Mid-slide: the camera moves 10 units down over .5 s, and level_01 loads only when that
		// tween completes.
		Assert.True(At("camera").position.y < 0);
		Run("wait 0.5");
		Assert.Equal("level_01", Application.loadedLevelName);
	}

	[Fact]
	public void Help_button_opens_the_help_scene () {
		Run("load menuScene", "wait 1.5");
		var help = At("helpButton");
		Run("tap helpButton", "wait 0.3");
		Assert.Equal("helpScene", Application.loadedLevelName);
		// The scale read from the menu's Transform after the help scene has replaced the menu.
		Assert.Equal(1, help.localScale.x);
	}

	[Fact]
	public void Help_scene_turns_each_bridge_by_its_direction_until_a_trigger () {
		Run("load helpScene");
		// The help scene stops the clock as it loads, so until the tap nothing that runs on scaled
		// time moves.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(90, Turn("bridges_1"));
		Assert.Equal(-90, Turn("bridges_3"));
		// A tap with no name presses the screen, not an object.
		Run("tap", "wait 0.6");
		Assert.False(GameObject.Find("welcomeHelpImg").renderer.enabled);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { 90.0, 0, -90, 0, -90 }, new[] { Turn("bridges_0"), Turn("bridges_1"), Turn("bridges_2"), Turn("bridges_3"), Turn("bridges_4") });
		Run("trigger helpCollider");
		Assert.Equal(0, Time.timeScale);
		Assert.True(GameObject.Find("tapToCloseImg").renderer.enabled);
		Run("tap");
		Assert.Equal("level_01", Application.loadedLevelName);
	}

	[Fact]
	public void Rate_button_asks_for_the_rating_page () {
		Run("load menuScene", "wait 1.5");
		Assert.Contains("store: rating page", Run("tap rateButton", "wait 0.3"));
	}

	[Fact]
	public void Rate_prompt_after_more_than_five_games () {
		// Six lost games bring game_count to 6; a count of 5 gives no prompt.
		for (int i = 0; i < 6; i++) Play(1);
		Assert.Contains("Like this game?", Run("load menuScene"));
		// Answer clears the open popup and runs OnComplete with RATED, which must ask for the
		// rating page and store "yes".
		Assert.Contains("store: rating page", Run("answer RATED"));
		Assert.Equal("yes", PlayerPrefs.GetString("rated"));
	}

	[Fact]
	public void Leaders_buttons_open_leaderboard_and_achievements () {
		Run("load menuScene", "wait 1.5");
		var output = Run("tap leaderboardButton", "wait 0.3", "tap achievementsButton", "wait 0.3");
		Assert.Contains("Google Play: leaderboard UI", output);
		Assert.Contains("Google Play: achievements UI", output);
	}

	[Fact]
	public void Menu_shows_the_best_score () {
		Run("load menuScene");
		Assert.Equal("best score 0", Part<GUIText>("bestScore").text);
		Play(7);
		Run("load menuScene");
		// The best score comes from high_score, which the lost game of 7 raised from 0.
		Assert.Equal("best score 7", Part<GUIText>("bestScore").text);
	}

	[Fact]
	public void Pause_then_resume_or_quit () {
		Run("load level_01", "tap pauseMenu", "wait 0.5");
		// No wait: the interstitial is logged in the tap's own frame.
		Assert.Contains("ads: interstitial at Pause", Run("tap pauseButton"));
		Assert.NotNull(GameObject.Find("quitButton"));
		Run("wait 1");
		// The camera sits 10 up and its tween's oncomplete has set timeScale to 0.
		Assert.Equal(10, At("camera").position.y, 3);
		Assert.Equal(0, Time.timeScale);
		// Tap still sends OnMouseDown while timeScale is 0, but tweens advance by the scaled
		// deltaTime, so the camera can only slide back once resume has restarted time.
		Run("tap resumeButton", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, At("camera").position.y, 3);
		// closePauseMenu sets destroyButtons when the camera is back, and the copies of both
		// buttons are gone after it.
		Assert.Null(GameObject.Find("quitButton"));
		Assert.Null(GameObject.Find("resumeButton"));
		Run("tap pauseButton", "wait 1", "tap quitButton", "wait 0.5");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("menuScene", Application.loadedLevelName);
	}

	[Fact]
	public void Start_overlay_holds_time_until_tapped () {
		Run("load level_01");
		Assert.Equal(0, Time.timeScale);
		Run("tap pauseMenu", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		// Shrinking, so the overlay leaves on a tween after the tap and is destroyed within 0.3 s
		// more.
		Assert.True(At("pauseMenu").localScale.x < 1);
		Run("wait 0.3");
		Assert.Null(GameObject.Find("pauseMenu"));
	}

	[Fact]
	public void Life_bar_follows_lives_and_its_backdrop_pulses_below_six () {
		Run("load level_01", "tap pauseMenu", "lives 10", "wait 1");
		var bar = At("lifeBar");
		// 10 of 20 lives halves the full width of .5 to .25.
		Assert.Equal(.25, bar.localScale.x, 4);
		// The left edge holds at -.25, so the centre is at -.25 + .125 = -.125.
		Assert.Equal(-.25, bar.position.x - bar.localScale.x / 2, 4);
		var back = Part<SpriteRenderer>("lifeBarBack");
		Assert.Equal(1, back.color.r, 3);
		// 5 lives is below six, so the backdrop's red channel pulses down and, 0.7 s later, comes
		// back up.
		Run("lives 5", "wait 0.7");
		Assert.True(back.color.r < .85);
		Run("wait 0.7");
		Assert.True(back.color.r > .95);
	}

	[Fact]
	public void Music_plays_and_fades_once_the_game_is_lost () {
		Run("load level_01", "tap pauseMenu");
		var music = Part<AudioSource>("music");
		Assert.Equal(.7, music.volume, 3);
		Run("lives -1", "wait 1");
		Assert.True(music.volume < .65);
		// The volume setter clamps at 0, so the fade cannot pass below it.
		Run("wait 7");
		Assert.Equal(0, music.volume);
	}

	[Fact]
	public void Game_over_counts_up_shares_and_returns_to_the_menu () {
		Assert.Contains("Twitter: sign-in asked", Run("load level_01", "tap pauseMenu", "score 12", "load gameOverScene", "wait 0.5"));
		// Half a second into the count-up the shown score lies strictly between 0 and 12.
		Assert.InRange(int.Parse(Part<GUIText>("score").text), 1, 11);
		var win = At("winIcon");
		Assert.True(win.position.y > 0 && win.localScale.x > 1 && Part<SpriteRenderer>("winIcon").color.a < 1);
		Run("wait 1.1");
		Assert.Null(GameObject.Find("winIcon"));
		Run("wait 1.5");
		Assert.Equal("12", Part<GUIText>("score").text);
		var output = Run("tap twitterButton", "wait 0.3", "tap facebookButton", "wait 0.3");
		// Splitting on the message yields one piece more than it occurs, so 2 means both share
		// buttons posted it.
		Assert.Equal(2, output.Split("share intent: --madow-- I got 12 sheep down the mountain!").Length - 1);
		Run("tap menuButton", "wait 0.3");
		Assert.Equal("menuScene", Application.loadedLevelName);
	}

	[Fact]
	public void Clicks_sound_where_the_helper_stands_until_the_audio_switch_is_off () {
		Run("load menuScene", "wait 1.5");
		Assert.Contains("sound: click at (0, 0, 0)", Run("tap rateButton", "wait 0.3"));
		var second = new GameObject("sound2");
		second.transform.position = new Vector3(0, 3, 0);
		// A second sound_helper, placed at y 3.
		var helper = second.AddComponent<sound_helper>();
		helper.click = new AudioClip { name = "click" };
		// The newest helper takes over Instance.
		Assert.Same(helper, sound_helper.Instance);
		var output = Run("tap rateButton", "wait 0.3");
		// A click with two helpers logs the error and sounds from the newer helper's spot.
		Assert.Contains("error: Multiple instances of sound_helper!", output);
		Assert.Contains("sound: click at (0, 3, 0)", output);
		Run("tap audioButton");
		// With the switch off, neither the click nor the new level's music makes a sound line.
		Assert.DoesNotContain("sound:", Run("tap rateButton", "wait 0.3", "load level_01"));
		Assert.Equal(0, Part<AudioSource>("music").volume);
	}

	[Fact]
	public void Rate_prompt_answers_and_the_cases_without_one () {
		PlayerPrefs.SetInt("game_count", 6);
		Run("load menuScene", "answer REMIND");
		// REMIND sets game_count back to 0 and stores no answer, so the prompt only returns after
		// more games.
		Assert.Equal(0, PlayerPrefs.GetInt("game_count"));
		Assert.False(PlayerPrefs.HasKey("rated"));
		PlayerPrefs.SetInt("game_count", 5);
		Assert.DoesNotContain("Like this game?", Run("load menuScene"));
		PlayerPrefs.SetInt("game_count", 6);
		Run("load menuScene", "answer DECLINED");
		Assert.Equal("no", PlayerPrefs.GetString("rated"));
		// Once "no" is stored, a count of 6 brings no prompt.
		Assert.DoesNotContain("Like this game?", Run("load menuScene"));
	}

	[Fact]
	public void A_tap_while_the_bridges_turn_is_dropped () {
		Run("load helpScene", "tap", "wait 0.2", "tap");
		// A direct call while the bridges turn, on top of the second tap.
		Part<helpScenebridgeHelper>("bridges_0").rotateBridges();
		Run("wait 1");
		// Still 90, the turn a single tap gives.
		Assert.Equal(90, Turn("bridges_0"));
	}

	[Fact]
	public void The_ad_free_purchase_suppresses_the_interstitial () {
		// With the adfree key set, pausing shows no interstitial.
		PlayerPrefs.SetInt("adfree", 75006);
		Assert.DoesNotContain("interstitial", Run("load level_01", "tap pauseMenu", "tap pauseButton"));
	}

	[Fact]
	public void Losing_zeroes_the_bar_and_records_the_game_once () {
		Play(7);
		Run("wait 1");
		Assert.Equal(0, At("lifeBar").localScale.x);
		// The first lost game counts once, though FixedUpdate keeps running with lives below zero.
		Assert.Equal(1, PlayerPrefs.GetInt("game_count"));
		Play(3);
		Assert.Equal(2, PlayerPrefs.GetInt("game_count"));
		// A lower second score leaves the best at 7.
		Assert.Equal(7, PlayerPrefs.GetInt("high_score"));
	}
}
