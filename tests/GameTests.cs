/*
 * Drives the whole game through Host.Do exactly as typed commands would, then checks scene
 * objects, the game scripts' static and public fields and the console text. Each test sends
 * Console output to its own StringWriter and points PlayerPrefs at a fresh temporary file that
 * Dispose deletes, so saved options don't carry over between tests. Tap finds the window to tap by
 * building the same layout class the round uses for the current mode and looking up where the
 * character ends.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the game as the example does and plays it with the example's commands.
/// </summary>
public class GameTests : IDisposable
{
	const string createBanner = "AdMobAndroid.createBanner(smartBanner, BottomCenter)";
	const string destroyBanner = "AdMobAndroid.destroyBanner()";
	/// <summary>
	/// Everything printed collects here for the assertions that search the text: Debug.Log, sounds,
	/// opened links and scene changes.
	/// </summary>
	readonly StringWriter screen = new StringWriter();

	public GameTests()
	{
		Console.SetOut(screen);
		// A new path makes PlayerPrefs reload, since it rereads whenever the path changes, so each
		// test starts with no saved values.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	}

	public void Dispose() => File.Delete(PlayerPrefs.path);

	static void Play(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.Do(command);
		}
	}

	/// <summary>
	/// First match in scene order, inactive objects included. Prefabs, kept out of the scene, are
	/// never found.
	/// </summary>
	static T Find<T>() => Engine.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

	static GameObject Named(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

	/// <summary>
	/// Compares x and y only; z is ignored.
	/// </summary>
	static bool Near(Vector3 a, Vector3 b, float distance) => Math.Abs(a.x - b.x) <= distance && Math.Abs(a.y - b.y) <= distance;

	static void Home()
	{
		Host.Start(1280, 1);
		// The loading scene moves to home between 9.95 and 10.05 seconds, as the first test
		// checks, so 10.1 s (606 frames) lands in home.
		Play("wait 10.1");
	}

	static GameManager Game(string button)
	{
		Home();
		Play("press Play", "press " + button);
		return Find<GameManager>();
	}

	/// <summary>The tap on the window that the round's shuffle ends with the character behind.</summary>
	static string Tap(GameManager game, int character)
	{
		// Level 0 uses MathEasy and every other level MathMedium. An endPosition index is the
		// window number less one: a character at index 2 gives tap Window3, and one not in the
		// list gives index -1 and tap Window0, which matches nothing.
		var end = HomeManager.level == 0 ? new MathEasy(game.currentMode).endPosition : new MathMedium(game.currentMode).endPosition;
		return "tap Window" + (end.IndexOf(character) + 1);
	}

	[Fact]
	public void Loading_fills_the_bar_then_opens_home_and_places_mainObj_by_width()
	{
		// Host.Start loads scene 1 without running a frame, so mainObj's x is already set from
		// each width: 1280 keeps the built 480, and 600 gives 550.
		foreach ((int width, float x) in new[] { (854, 433.54f), (1024, 415f), (800, 413.73f), (600, 550f), (1280, 480f) })
		{
			Host.Start(width, 1);
			Assert.Equal(x, Named("mainObj").transform.localPosition.x);
		}
		// Five seconds fill about half the bar and 9.95 s nearly all of it while still in scene 1;
		// the step past 10 s opens scene 2.
		Play("wait 5");
		Assert.InRange(Find<tk2dUIProgressBar>().Value, 0.45f, 0.55f);
		Play("wait 4.95");
		Assert.Equal(0.99f, Find<tk2dUIProgressBar>().Value, 3);
		Assert.Equal(1, Application.loadedLevel);
		Play("wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Coming_soon_buttons_open_the_store_page_and_slide_one_panel_in_at_a_time()
	{
		Host.Start(1280, 1);
		Play("press CSBankTheft");
		Assert.Contains("open https://play.google.com/store/apps/details?id=", screen.ToString());
		Play("press CSGoldTheft");
		// Right after the press the panel is still far left, below x -40, sliding in.
		Assert.True(Named("comingSoon(Clone)").transform.localPosition.x < -40f);
		// A press one second later still leaves a single panel, parented to the gold button, and
		// it is gone 2.6 s after that.
		Play("wait 1", "press CSGoldTheft");
		GameObject panel = Assert.Single(Engine.scene, o => o.name == "comingSoon(Clone)");
		Assert.Same(Named("btnGoldTheft").transform, panel.transform.parent);
		Play("wait 2.6");
		Assert.Null(Named("comingSoon(Clone)"));
	}

	[Fact]
	public void Home_menu_shows_its_panels_reloads_on_back_and_quits_on_escape()
	{
		Home();
		HomeManager home = Find<HomeManager>();
		Play("press Play");
		Assert.True(home.modeGame.activeSelf);
		Assert.False(home.playGame.activeSelf);
		Play("press Option");
		Assert.True(home.optionGame.activeSelf);
		Assert.False(home.modeGame.activeSelf);
		Play("press Help");
		Assert.True(home.helpGame.activeSelf);
		Play("press HelpClose");
		Assert.True(home.playGame.activeSelf);
		Assert.False(home.helpGame.activeSelf);
		Play("press Back");
		// Back reloads scene 2, so a new HomeManager replaces the one held.
		Assert.NotSame(home, Find<HomeManager>());
		Assert.Equal(2, Application.loadedLevel);
		Play("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Music_and_sound_options_are_saved_shown_and_applied()
	{
		Home();
		Play("press toggleMusic", "press toggleSound");
		Assert.Equal("sound-off", Find<HomeManager>().musicSpr.spriteName);
		Assert.Equal("sound-off", Find<HomeManager>().soundSpr.spriteName);
		// Restarting reads the saved options, so home's music source starts muted.
		Home();
		Assert.True(Find<HomeManager>().audio.mute);
		Play("press GoToGameEasy", "wait 2.5");
		GameManager game = Find<GameManager>();
		Assert.True(game.mainMusic.mute);
		Play(Tap(game, GameManager.MONEY), "wait 1.1");
		Assert.Equal(1000, GameManager.score);
		// No sound line was printed at all, so the game's effects stayed silent with sound off.
		Assert.DoesNotContain("sound ", screen.ToString());
	}

	[Fact]
	public void Each_difficulty_sets_its_level_and_opens_the_game()
	{
		foreach ((string button, int level) in new[] { ("GoToGameEasy", 0), ("GoToGameMedium", 1), ("GoToGameHard", 2) })
		{
			// Starting from -1 shows that each button really sets the level.
			HomeManager.level = -1;
			Game(button);
			Assert.Equal(level, HomeManager.level);
			Assert.Equal(3, Application.loadedLevel);
		}
		// Level 3 comes from no button, yet the game scene still reaches GAME_STATE 2 within 1.5
		// s.
		HomeManager.level = 3;
		Engine.Load(3);
		Play("wait 1.5");
		Assert.Equal(2, GameManager.GAME_STATE);
	}

	[Fact]
	public void A_round_shows_the_occupants_shuffles_and_scores_money_then_thief()
	{
		GameManager game = Game("GoToGameEasy");
		int mode = game.currentMode;
		MathEasy layout = new MathEasy(mode);
		// Before the shuffle the money sprite is within 3 units of the window that its start
		// position names.
		Assert.True(Near(game.moneyObj.transform.position, Named("Window" + (layout.startPosition.IndexOf(GameManager.MONEY) + 1)).transform.position, 3f));
		Play("wait 2.5");
		Assert.Equal(0f, game.moneyObj.color.a, 2);
		// After 2.5 s the sprite has faded out and square3 has reached the last point of its path.
		Assert.True(Near(game.square3.transform.localPosition, layout.square3.Last(), 0.01f));
		string tap = Tap(game, GameManager.MONEY);
		Play(tap);
		Assert.Equal(1000, GameManager.score);
		Score points = Find<Score>();
		Assert.Equal("+1000", points.scoreText.text);
		Assert.True(Near(points.transform.position, Named(tap.Substring(4)).transform.position, 3f));
		Play("wait 1.1");
		Assert.Null(Find<Score>());
		// Each round moves to the next of 11 modes, so mode 10 goes to 0.
		Assert.Equal((mode + 1) % 11, game.currentMode);
		Assert.Contains("sound melonScore", screen.ToString());
		Play("wait 2.5", Tap(game, GameManager.THEFT));
		// The thief's round adds 500, taking 1000 to 1500.
		Assert.Equal(1500, GameManager.score);
	}

	[Fact]
	public void Cop_and_farmer_end_the_game_taking_their_penalty_only_when_the_score_covers_it()
	{
		GameManager game = Game("GoToGameEasy");
		// Waiting 3.5 s after the scoring tap reaches the next round, where the cop tap takes the
		// 1000 down to 0 and shows the game-over popup.
		Play("wait 2.5", Tap(game, GameManager.MONEY), "wait 3.5");
		Play(Tap(game, GameManager.COP), "wait 1.1");
		Assert.Equal(0, GameManager.score);
		Assert.True(game.Popup.activeSelf);
		Assert.Equal("game-over", Find<PopUp>().title.spriteName);
		Assert.Equal("police", Find<PopUp>().characterSprite.spriteName);
		Play("press Pause");
		// Pause does nothing once the popup is up.
		Assert.False(Find<PauseGame>().pauseObj.activeSelf);
		Play("press PlayAgain", "wait 2.5");
		// The farmer at score 0 leaves it at 0.
		Play(Tap(Find<GameManager>(), GameManager.FARMER), "wait 1.1");
		Assert.Equal(0, GameManager.score);
		Assert.Equal("famer", Find<PopUp>().characterSprite.spriteName);
	}

	[Fact]
	public void A_tap_on_the_wall_breaks_a_melon_there_and_scores_nothing()
	{
		Game("GoToGameEasy");
		// x -5 lies outside every window collider, which spans 3 units each side of x ±17, so the
		// tap hits the wall.
		Play("wait 2.5", "tap -5 5");
		Assert.NotNull(Named("melonRight(Clone)"));
		// Within 0.35 s the melon has flown and broken, leaving a wall break at the tap point that
		// is gone within 0.7 s more.
		Play("wait 0.35");
		Assert.Null(Named("melonRight(Clone)"));
		Assert.True(Near(Named("MelonBreakToWallLeft(Clone)").transform.position, new Vector3(-5f, 5f, 0f), 0.1f));
		Play("wait 0.7");
		Assert.Null(Named("MelonBreakToWallLeft(Clone)"));
		Assert.Equal(0, GameManager.score);
	}

	[Fact]
	public void The_timer_counts_down_from_ten_then_time_up_shows_the_clock_and_refuses_taps()
	{
		GameManager game = Game("GoToGameEasy");
		Play("wait 2.5");
		Assert.Equal("10", game.timerText.text);
		// The timer shows whole seconds left: 10 at start, 5 after five seconds and 0 after ten.
		Play("wait 5");
		Assert.Equal("5", game.timerText.text);
		Play("wait 5");
		Assert.Equal("0", game.timerText.text);
		Assert.True(game.Popup.activeSelf);
		Assert.Equal("time-up", Find<PopUp>().title.spriteName);
		Assert.True(Find<PopUp>().clockSprite.renderer.enabled);
		Assert.False(Find<PopUp>().characterSprite.renderer.enabled);
		// After time up, neither a window tap nor a wall tap throws a melon.
		Play("tap Window1", "tap -5 5");
		Assert.Null(Named("melonRight(Clone)"));
	}

	[Fact]
	public void Every_sixth_hard_round_places_the_squares_at_once_and_pays_the_bonus()
	{
		GameManager game = Game("GoToGameHard");
		// Five hard rounds pay 1000 each. 1.1 s into the sixth round its squares already sit at
		// the last points of MathMedium's layout, and its money tap pays 5000, taking 5000 to
		// 10000.
		for (int round = 1; round <= 5; round++)
		{
			Play("wait 2.5", Tap(game, GameManager.MONEY), "wait 1.1");
		}
		Assert.Equal(5000, GameManager.score);
		Play("wait 1.1");
		MathMedium bonus = new MathMedium(game.currentMode);
		Assert.True(Near(game.square1.transform.localPosition, bonus.square1.Last(), 0.01f));
		Assert.True(Near(game.square2.transform.localPosition, bonus.square2.Last(), 0.01f));
		Assert.True(Near(game.square3.transform.localPosition, bonus.square3.Last(), 0.01f));
		Assert.True(Near(game.square4.transform.localPosition, bonus.square4.Last(), 0.01f));
		Play("wait 1.3", Tap(game, GameManager.MONEY));
		Assert.Equal(10000, GameManager.score);
	}

	[Fact]
	public void Window_taps_count_only_once_the_round_accepts_them_and_modes_wrap_after_ten()
	{
		GameManager game = Game("GoToGameEasy");
		string tap = Tap(game, GameManager.MONEY);
		// At 1.9 s the round isn't taking taps yet, so there is no score and no melon.
		Play("wait 1.9", tap);
		Assert.Equal(0, GameManager.score);
		Assert.DoesNotContain(Engine.scene, o => o.name.StartsWith("melon"));
		// Mode 10 wraps to 0 once this round ends.
		game.currentMode = 10;
		Play("wait 0.5", tap, "wait 1.1");
		Assert.Equal(1000, GameManager.score);
		Assert.Equal(0, game.currentMode);
	}

	[Fact]
	public void Pause_stops_game_time_until_resume()
	{
		GameManager game = Game("GoToGameEasy");
		// Frames keep running while paused but game time doesn't, so the timer still shows 10
		// after 3 s; after resuming, one second takes it to 9.
		Play("wait 2.5", "press Pause", "wait 3");
		Assert.True(Find<PauseGame>().pauseObj.activeSelf);
		Assert.Equal("10", game.timerText.text);
		Play("press ResumeGame", "wait 1");
		Assert.False(Find<PauseGame>().pauseObj.activeSelf);
		Assert.Equal("9", game.timerText.text);
	}

	[Fact]
	public void Quit_goes_home_and_play_again_starts_a_new_game()
	{
		Game("GoToGameEasy");
		Play("wait 2.5", "press Pause", "press QuitGame");
		Assert.Equal(2, Application.loadedLevel);
		// Quitting from pause leaves Time.timeScale back at 1.
		Assert.Equal(1f, Time.timeScale);
		Play("press GoToGameEasy", "wait 2.5");
		Play(Tap(Find<GameManager>(), GameManager.MONEY), "press Pause", "press PlayAgain");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		// Play again from pause reloads the game scene with the score back at 0.
		Assert.Equal(0, GameManager.score);
	}

	[Fact]
	public void Share_logs_in_first_then_shares_the_score()
	{
		GameManager game = Game("GoToGameEasy");
		Play("wait 2.5", Tap(game, GameManager.MONEY), "press PostScore");
		// The first press only logs in, which makes the session valid; the second press shares.
		Assert.Contains("FacebookAndroid.login()", screen.ToString());
		Assert.DoesNotContain("showFacebookShareDialog", screen.ToString());
		Play("press PostScore");
		Assert.Contains("description: OMG,I have passed: 1000 ", screen.ToString());
	}

	[Fact]
	public void Leaderboard_signs_in_first_then_submits_the_score()
	{
		GameManager game = Game("GoToGameEasy");
		Play("wait 2.5", Tap(game, GameManager.MONEY), "press showLeaderBoard");
		// The first press only signs in; the second submits the 1000.
		Assert.Contains("PlayGameServices.authenticate()", screen.ToString());
		Assert.DoesNotContain("submitScore", screen.ToString());
		Play("press showLeaderBoard");
		Assert.Contains("PlayGameServices.submitScore(YOUR_LEADERBOARD_ID, 1000)", screen.ToString());
	}

	[Fact]
	public void The_banner_is_up_in_home_and_game_and_down_when_leaving_home_and_at_the_popup()
	{
		Game("GoToGameEasy");
		// 2.5 s of intro and 10 s of timer reach the time-up popup. Only banner lines are kept, in
		// the order printed.
		Play("wait 12.5");
		Assert.Equal(new[] { createBanner, destroyBanner, destroyBanner, createBanner, destroyBanner },
			screen.ToString().Split('\n').Where(l => l == createBanner || l == destroyBanner));
	}

	[Fact]
	public void Back_in_the_game_opens_scene_one_and_its_tap_throws_nothing()
	{
		Game("GoToGameEasy");
		// A tap on the Back collider throws no melon; BackToHome then opens scene 1.
		Play("wait 2.5", "tap Back");
		Assert.DoesNotContain(Engine.scene, o => o.name.StartsWith("melon"));
		Play("press BackToHome");
		Assert.Equal(1, Application.loadedLevel);
	}
}
