/*
 * Runs one play session: the four characters are placed at four windows and faded out, the squares
 * are moved, and the player taps a window to throw a melon at it. Start launches the first round
 * for the chosen level. Each round routine builds a layout from MathEasy, MathMedium or MathHard,
 * keeps the final order in resultList, and allows picking once its animations end. Update turns a
 * tap into a window pick or a wall throw. A pick goes through checkResult and genResult, which
 * change the static score and GAME_STATE, and then DestroyMelonAndBreak either starts the next
 * round or shows the game-over popup. GAME_STATE and canAction together gate input, so the order
 * in which coroutines set them decides when taps count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Character codes. The lists from MathEasy, MathMedium and MathHard and resultList hold these
	/// values, one per window, and getCharacter maps each code to its sprite.
	/// </summary>
	public const int MONEY = 1;
	public const int COP = 2;
	public const int THEFT = 3;
	public const int FARMER = 4;
	/// <summary>
	/// Reasons written to the static resultGame when the game ends by time-up, cop or farmer.
	/// </summary>
	public const int GAMEOVER_TIMEUP = 1;
	public const int GAMEOVER_COP = 2;
	public const int GAMEOVER_FARMER = 3;
	public GameObject waterMelon;
	private RaycastHit hit;
	private Ray ray;
	public GameObject melonLeft;
	public GameObject melonRight;
	public GameObject melonBreak;
	/// <summary>
	/// Melon spawned by the latest tap; any wall throw or window pick overwrites it, and
	/// DestroyMelonAndBreak hides and destroys whatever it holds at that moment.
	/// </summary>
	private GameObject currentMelon;
	private GameObject currentMelonBreak;
	public GameObject Popup;
	public GameObject Charactor;
	public GameObject Cop;
	public GameObject Famer;
	public GameObject Money;
	public GameObject Theft;
	private List<int> results = new List<int>();
	public static int score;
	public static int resultGame;
	public static bool isLogin;
	public int currentMode;
	public GameObject square1;
	public GameObject square2;
	public GameObject square3;
	public GameObject square4;
	public tk2dSprite copObj;
	public tk2dSprite moneyObj;
	public tk2dSprite farmerObj;
	public tk2dSprite theftObj;
	/// <summary>
	/// Window number 1 to 4 of the last pick, or -1 before the first. It isn't reset between
	/// rounds, so Update also checks windowPicked.
	/// </summary>
	private int currentSelection;
	/// <summary>
	/// Local positions of the character sprites at windows 1 to 4, in the order setCharacter
	/// assigns them.
	/// </summary>
	private Vector3 window1Pos = new Vector3(1.03f, -10.8f, 0f);
	private Vector3 window2Pos = new Vector3(1.26f, -0.36f, 0f);
	private Vector3 window3Pos = new Vector3(36.14f, 0.41f, 0f);
	private Vector3 window4Pos = new Vector3(35.65f, -10.95f, 0f);
	/// <summary>
	/// Character code at each window after the squares move, indexed by window number minus one.
	/// </summary>
	private List<int> resultList;
	public tk2dTextMesh scoreText;
	public tk2dTextMesh timerText;
	public GameObject scoreObj;
	public GameObject timerObj;
	public int timerForHard;
	private int currentTimer;
	/// <summary>
	/// Taps count only in GAME_PLAYING. GAME_GETSCORE at the entry to GenEasyLevel or
	/// GenMediumLevel makes them pick the next mode in order.
	/// </summary>
	public static int GAME_STATE;
	public const int GAME_START = 1;
	public const int GAME_PLAYING = 2;
	public const int GAME_GETSCORE = 4;
	public const int GAME_OVER = 3;
	public const int GAME_PAUSE = 5;
	/// <summary>
	/// True from the end of a round's setup until the first window pick, so each round allows one
	/// pick. timer also reads it to tell a pending pick from a time-up.
	/// </summary>
	private bool canAction;
	/// <summary>
	/// Set in the sixth GenMediumLevel round on level 2 and in every GenHardLevel round. It raises
	/// money from 1000 to 5000 and thief from 500 to 4500.
	/// </summary>
	private bool bonus;
	public AudioManager audioManager;
	public AudioSource mainMusic;
	/// <summary>
	/// Set when the countdown runs out. Update then ignores every tap, and no code here clears it.
	/// </summary>
	public bool bCheckTimeUp;
	public static bool isShareAfterLoginFB;
	public GameObject MelonBreakToWallLeft;
	public GameObject MelonBreakToWallRight;
	/// <summary>
	/// Counts GenMediumLevel rounds. Reaching 6 on level 2 gives the bonus round and resets it to
	/// 0.
	/// </summary>
	private int roundsSinceBonus;
	private void Awake()
	{
		FacebookAndroid.init(true);
	}
	private void Start()
	{
		// Hidden first so that the first round routine finds timerObj inactive and starts the
		// timer coroutine.
		this.timerObj.SetActive(false);
		// An activeMusic value of 1 mutes the main music; any other value leaves it playing.
		if (HomeManager.activeMusic == 1)
		{
			this.mainMusic.mute = true;
		}
		this.results.Add(1);
		this.results.Add(2);
		this.results.Add(3);
		this.results.Add(4);
		// GAME_START ignores taps until MoveSquare or GenHardLevel sets GAME_PLAYING.
		GameManager.GAME_STATE = GAME_START;
		this.currentSelection = -1;
		this.timerForHard = 0;
		// The first round starts at 10 seconds; GenHardLevel relies on this because it never sets
		// currentTimer itself.
		this.currentTimer = 10;
		GameManager.score = 0;
		this.bonus = false;
		this.Popup.SetActive(false);
		// Level 0 starts an easy round, 1 and 2 a medium one, and any other level a GenHardLevel
		// round, as DestroyMelonAndBreak does for the rounds after.
		if (HomeManager.level == 0)
		{
			base.StartCoroutine(this.GenEasyLevel());
		}
		else if (HomeManager.level == 1 || HomeManager.level == 2)
		{
			base.StartCoroutine(this.GenMediumLevel());
		}
		else
		{
			base.StartCoroutine(this.GenHardLevel());
		}
		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
		AdMobAndroid.createBanner(AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
	}
	private void Update()
	{
		// Redrawn every frame, so score changes made in genResult show without extra calls.
		this.scoreText.text = GameManager.score.ToString();
		this.scoreText.Commit();
		// Only a fresh press counts, and only in GAME_PLAYING; during setup, scoring or game over,
		// taps do nothing.
		if (Input.GetMouseButtonDown(0) && GameManager.GAME_STATE == GAME_PLAYING)
		{
			this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The tap point's z is forced to -2, the same z used by the window and wall paths.
			Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			tapPoint.z = -2f;
			bool thrownAtWall = false;
			bool windowPicked = false;
			// Taps after time-up, or rays that hit nothing within 100 units, are ignored.
			if (!this.bCheckTimeUp && Physics.Raycast(this.ray, out this.hit, 100f))
			{
				Debug.Log("canAction: " + this.canAction);
				Debug.Log("hit.collider.gameObject.tag: " + this.hit.collider.gameObject.tag);
				// Any hit other than the four windows or the object named Back is a wall throw. It
				// needs no canAction and can repeat. For example, a tap at x = -3 spawns
				// melonRight and arcs it to that point.
				if (this.hit.collider.gameObject.tag != "Window1" && this.hit.collider.gameObject.tag != "Window2" && this.hit.collider.gameObject.tag != "Window3" && this.hit.collider.gameObject.tag != "Window4" && this.hit.collider.gameObject.name != "Back")
				{
					if (tapPoint.x <= 0f)
					{
						this.currentMelon = (GameObject)UnityEngine.Object.Instantiate(this.melonRight, this.melonRight.transform.localPosition, Quaternion.identity);
					}
					else
					{
						this.currentMelon = (GameObject)UnityEngine.Object.Instantiate(this.melonLeft, this.melonLeft.transform.localPosition, Quaternion.identity);
					}
					base.StartCoroutine(this.MoveMelonToWall(this.currentMelon.transform, this.currentMelon.transform.localPosition, tapPoint, 0.3f, 0.1f));
					this.audioManager.MelonWall();
					thrownAtWall = true;
				}
				else if (this.hit.collider.gameObject.tag == "Window1" && this.canAction)
				{
					this.currentSelection = 1;
					this.canAction = false;
					windowPicked = true;
					this.audioManager.MoveMelon();
					Debug.Log("Window1 DevQL");
					this.currentMelon = (GameObject)UnityEngine.Object.Instantiate(this.melonRight, this.melonRight.transform.localPosition, Quaternion.identity);
					base.StartCoroutine(this.MoveMelonToWindow1(this.currentMelon.transform, this.currentMelon.transform.localPosition, 0.3f, 0.1f));
				}
				else if (this.hit.collider.gameObject.tag == "Window2" && this.canAction)
				{
					Debug.Log("Window2 DevQL");
					this.canAction = false;
					windowPicked = true;
					this.currentSelection = 2;
					this.audioManager.MoveMelon();
					this.currentMelon = (GameObject)UnityEngine.Object.Instantiate(this.melonRight, this.melonRight.transform.localPosition, Quaternion.identity);
					base.StartCoroutine(this.MoveMelonToWindow2(this.currentMelon.transform, this.currentMelon.transform.localPosition, 0.3f, 0.1f));
				}
				else if (this.hit.collider.gameObject.tag == "Window3" && this.canAction)
				{
					Debug.Log("Window3 DevQL");
					this.canAction = false;
					windowPicked = true;
					this.currentSelection = 3;
					this.audioManager.MoveMelon();
					this.currentMelon = (GameObject)UnityEngine.Object.Instantiate(this.melonLeft, this.melonLeft.transform.localPosition, Quaternion.identity);
					base.StartCoroutine(this.MoveMelonToWindow3(this.currentMelon.transform, this.currentMelon.transform.localPosition, 0.3f, 0.1f));
				}
				else if (this.hit.collider.gameObject.tag == "Window4" && this.canAction)
				{
					Debug.Log("Window4 DevQL");
					this.canAction = false;
					windowPicked = true;
					this.currentSelection = 4;
					this.audioManager.MoveMelon();
					this.currentMelon = (GameObject)UnityEngine.Object.Instantiate(this.melonLeft, this.melonLeft.transform.localPosition, Quaternion.identity);
					base.StartCoroutine(this.MoveMelonToWindow4(this.currentMelon.transform, this.currentMelon.transform.localPosition, 0.3f, 0.1f));
				}
				// The result is decided at tap time while the throw animation still runs.
				// thrownAtWall and windowPicked are never both true, so every window pick reaches
				// checkResult.
				if (this.currentSelection != -1 && windowPicked)
				{
					Debug.Log("Show ket qua: " + this.currentSelection);
					if (!thrownAtWall)
					{
						this.checkResult();
					}
				}
			}
		}
	}
	private void BackToHome()
	{
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
	}
	/// <summary>
	/// Moves in two legs. First it lerps from startPos to a point in front of window 1 over time1,
	/// then it shrinks to 0.4 and lerps into the window over time2. Each frame adds deltaTime/time
	/// to t; for time1 0.3 at 60 fps that is about 0.056, so roughly 18 frames. Vector3.Lerp clamps
	/// t above 1, so the last frame lands exactly on the target.
	/// </summary>
	private IEnumerator MoveMelonToWindow1(Transform thisTransform, Vector3 startPos, float time1, float time2)
	{
		Vector3 endPosition = new Vector3(-1.45f, 1.13f, -2f);
		float i = 0f;
		float rate = 1f / time1;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPosition, i);
			yield return 0;
		}
		Vector3 theSecondPosition = new Vector3(-16.56f, -0.25f, -2f);
		thisTransform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		i = 0f;
		rate = 1f / time2;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(endPosition, theSecondPosition, i);
			yield return 0;
		}
	}
	/// <summary>
	/// Same two-leg motion as MoveMelonToWindow1, ending on the left side at x -16.56, higher up at
	/// y 10.31.
	/// </summary>
	private IEnumerator MoveMelonToWindow2(Transform thisTransform, Vector3 startPos, float time1, float time2)
	{
		Vector3 endPosition = new Vector3(-3.93f, 13.92f, -2f);
		float i = 0f;
		float rate = 1f / time1;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPosition, i);
			yield return 0;
		}
		Vector3 theSecondPosition = new Vector3(-16.56f, 10.31f, -2f);
		thisTransform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		i = 0f;
		rate = 1f / time2;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(endPosition, theSecondPosition, i);
			yield return 0;
		}
	}
	/// <summary>
	/// Same two-leg motion, ending on the right side at (17.4, 10.8).
	/// </summary>
	private IEnumerator MoveMelonToWindow3(Transform thisTransform, Vector3 startPos, float time1, float time2)
	{
		Vector3 endPosition = new Vector3(0.4f, 13.2f, -2f);
		float i = 0f;
		float rate = 1f / time1;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPosition, i);
			yield return 0;
		}
		Vector3 theSecondPosition = new Vector3(17.4f, 10.8f, -2f);
		thisTransform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		i = 0f;
		rate = 1f / time2;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(endPosition, theSecondPosition, i);
			yield return 0;
		}
	}
	/// <summary>
	/// Same two-leg motion, ending on the right side at (17.8, -0.5).
	/// </summary>
	private IEnumerator MoveMelonToWindow4(Transform thisTransform, Vector3 startPos, float time1, float time2)
	{
		Vector3 endPosition = new Vector3(1f, 2.7f, -2f);
		float i = 0f;
		float rate = 1f / time1;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPosition, i);
			yield return 0;
		}
		Vector3 theSecondPosition = new Vector3(17.8f, -0.5f, -2f);
		thisTransform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		i = 0f;
		rate = 1f / time2;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(endPosition, theSecondPosition, i);
			yield return 0;
		}
	}
	/// <summary>
	/// Throws the melon in an arc by handing a three-point path to iTween, scales it to 0.4 over a
	/// fixed 0.3 seconds, then swaps it for a splash.
	/// </summary>
	private IEnumerator MoveMelonToWall(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time1, float time2)
	{
		// The control point is the midpoint raised by 6. For example, start (0, 0) and end (4, 2)
		// give mid (2, 7) with z -2.
		Vector3 mid = (startPos + endPos) / 2f;
		mid.y += 6f;
		mid.z = -2f;
		Vector3[] path = new Vector3[]
		{
			startPos,
			mid,
			endPos
		};
		iTween.MoveTo(thisTransform.gameObject, iTween.Hash("path", path, "movetopath", false, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(thisTransform.gameObject, iTween.Hash("scale", new Vector3(0.4f, 0.4f, 0.4f), "time", 0.3f, "easetype", iTween.EaseType.easeInOutQuad));
		// The wait matches the tween time, so the splash appears where the melon lands.
		yield return new WaitForSeconds(0.3f);
		GameObject splash;
		// The splash prefab follows the side of the target: x ≤ 0 uses the left version.
		if (endPos.x <= 0f)
		{
			splash = (GameObject)UnityEngine.Object.Instantiate(this.MelonBreakToWallLeft, thisTransform.position, Quaternion.identity);
		}
		else
		{
			splash = (GameObject)UnityEngine.Object.Instantiate(this.MelonBreakToWallRight, thisTransform.position, Quaternion.identity);
		}
		UnityEngine.Object.Destroy(thisTransform.gameObject);
		// The splash stays for 0.7 seconds before it is destroyed.
		yield return new WaitForSeconds(0.7f);
		UnityEngine.Object.Destroy(splash);
	}
	/// <summary>
	/// Walks the path one segment at a time, spending time seconds per segment; n points give n - 1
	/// segments. For example, 5 points take 4 × 0.2 = 0.8 s on level 0 and 4 × 0.27 = 1.08 s
	/// otherwise. The four squares run in parallel, and the first to finish sets GAME_PLAYING. A
	/// path with fewer than two points sets it immediately.
	/// </summary>
	private IEnumerator MoveSquare(Transform thisTransform, List<Vector3> path)
	{
		float time = 0.2f;
		if (HomeManager.level == 0)
		{
			time = 0.2f;
		}
		else
		{
			time = 0.27f;
		}
		float rate = 1f / time;
		for (int i = 0; i < path.Count - 1; i++)
		{
			float j = 0f;
			while (j < 1f)
			{
				j += Time.deltaTime * rate;
				thisTransform.localPosition = Vector3.Lerp(path[i], path[i + 1], j);
				yield return 0;
			}
		}
		GameManager.GAME_STATE = GAME_PLAYING;
	}
	/// <summary>
	/// Lerp with t = 1 returns lastPoint, so the square jumps there; GAME_PLAYING is set one frame
	/// later.
	/// </summary>
	private IEnumerator MoveSquareImmediately(Transform thisTransform, Vector3 lastPoint)
	{
		thisTransform.localPosition = Vector3.Lerp(thisTransform.localPosition, lastPoint, 1f);
		yield return 0;
		GameManager.GAME_STATE = GAME_PLAYING;
	}
	/// <summary>
	/// After half a second, hides the given object's renderer and shows the popup.
	/// </summary>
	private IEnumerator DestroyMelon(GameObject melonBreak)
	{
		yield return new WaitForSeconds(0.5f);
		melonBreak.renderer.enabled = false;
		this.Popup.SetActive(true);
	}
	/// <summary>
	/// A round shows the characters at their start windows for 1 s, fades them out over about 0.5 s
	/// while the squares move, and after another 1.2 s allows picks and restarts the countdown at
	/// 10.
	/// </summary>
	private IEnumerator GenEasyLevel()
	{
		// Range with ints excludes the upper bound, giving 0..10. The draw happens on every call
		// even when getModeLevel's value is used instead.
		int modeRandom = UnityEngine.Random.Range(0, 11);
		Debug.Log("mode esasy : " + modeRandom);
		// After a scored round (GAME_GETSCORE) modes advance in sequence; otherwise a random mode
		// 0..10 is chosen and stored. Either way currentMode is what MathEasy receives.
		if (GameManager.GAME_STATE == GAME_GETSCORE)
		{
			this.getModeLevel();
		}
		else
		{
			this.currentMode = modeRandom;
		}
		MathEasy mathEasy = new MathEasy(this.currentMode);
		this.resultList = mathEasy.endPosition;
		// startPosition gives the code at each window before the move; endPosition, kept in
		// resultList, gives it after.
		this.setCharacter(mathEasy.startPosition);
		yield return new WaitForSeconds(1f);
		this.audioManager.BeginGame();
		base.StartCoroutine(this.FadeOut(this.theftObj));
		base.StartCoroutine(this.FadeOut(this.copObj));
		base.StartCoroutine(this.FadeOut(this.moneyObj));
		base.StartCoroutine(this.FadeOut(this.farmerObj));
		base.StartCoroutine(this.MoveSquare(this.square1.transform, mathEasy.square1));
		base.StartCoroutine(this.MoveSquare(this.square2.transform, mathEasy.square2));
		base.StartCoroutine(this.MoveSquare(this.square3.transform, mathEasy.square3));
		base.StartCoroutine(this.MoveSquare(this.square4.transform, mathEasy.square4));
		// The 1.2 s is counted from the start of the square moves. Window picks need both
		// canAction and GAME_PLAYING, so if the squares take longer, taps wait for the squares.
		yield return new WaitForSeconds(1.2f);
		this.canAction = true;
		this.currentTimer = 10;
		// A timer coroutine starts only when timerObj is hidden: on the first round, or after
		// DestroyMelonAndBreak has hidden it. Otherwise the running countdown picks up the reset
		// value.
		if (!this.timerObj.activeSelf)
		{
			this.timerObj.SetActive(true);
			base.StartCoroutine(this.timer());
		}
	}
	/// <summary>
	/// Every round increments roundsSinceBonus. On level 2, the sixth round is a bonus round: squares
	/// jump straight to their final places with no visible shuffle, and the counter resets. On
	/// level 1 the counter only grows and the bonus branch is never taken.
	/// </summary>
	private IEnumerator GenMediumLevel()
	{
		this.roundsSinceBonus++;
		if (this.roundsSinceBonus == 6 && HomeManager.level == 2)
		{
			this.timerForHard = 0;
			Debug.Log("Chế độ random");
			this.roundsSinceBonus = 0;
			this.bonus = true;
			int modeRandom = UnityEngine.Random.Range(0, 11);
			Debug.Log("mode : " + modeRandom);
			if (GameManager.GAME_STATE == GAME_GETSCORE)
			{
				this.getModeLevel();
			}
			else
			{
				this.currentMode = modeRandom;
			}
			MathMedium mathMedium = new MathMedium(this.currentMode);
			this.resultList = mathMedium.endPosition;
			this.setCharacter(mathMedium.startPosition);
			yield return new WaitForSeconds(1f);
			this.audioManager.BeginGame();
			base.StartCoroutine(this.FadeOut(this.theftObj));
			base.StartCoroutine(this.FadeOut(this.copObj));
			base.StartCoroutine(this.FadeOut(this.moneyObj));
			base.StartCoroutine(this.FadeOut(this.farmerObj));
			// Each square gets only the last point of its path; an empty path list would throw
			// ArgumentOutOfRangeException.
			base.StartCoroutine(this.MoveSquareImmediately(this.square1.transform, mathMedium.square1[mathMedium.square1.Count - 1]));
			base.StartCoroutine(this.MoveSquareImmediately(this.square2.transform, mathMedium.square2[mathMedium.square2.Count - 1]));
			base.StartCoroutine(this.MoveSquareImmediately(this.square3.transform, mathMedium.square3[mathMedium.square3.Count - 1]));
			base.StartCoroutine(this.MoveSquareImmediately(this.square4.transform, mathMedium.square4[mathMedium.square4.Count - 1]));
			yield return new WaitForSeconds(1.2f);
			this.canAction = true;
			this.currentTimer = 10;
			if (!this.timerObj.activeSelf)
			{
				this.timerObj.SetActive(true);
				base.StartCoroutine(this.timer());
				Debug.Log("Resestart" + this.roundsSinceBonus + " // " + this.currentTimer);
			}
		}
		else
		{
			this.bonus = false;
			int modeRandom = UnityEngine.Random.Range(0, 11);
			Debug.Log("mode : " + modeRandom);
			if (GameManager.GAME_STATE == GAME_GETSCORE)
			{
				this.getModeLevel();
			}
			else
			{
				this.currentMode = modeRandom;
			}
			MathMedium mathMedium = new MathMedium(this.currentMode);
			this.resultList = mathMedium.endPosition;
			this.setCharacter(mathMedium.startPosition);
			yield return new WaitForSeconds(1f);
			this.audioManager.BeginGame();
			base.StartCoroutine(this.FadeOut(this.theftObj));
			base.StartCoroutine(this.FadeOut(this.copObj));
			base.StartCoroutine(this.FadeOut(this.moneyObj));
			base.StartCoroutine(this.FadeOut(this.farmerObj));
			Debug.Log(this.roundsSinceBonus);
			base.StartCoroutine(this.MoveSquare(this.square1.transform, mathMedium.square1));
			base.StartCoroutine(this.MoveSquare(this.square2.transform, mathMedium.square2));
			base.StartCoroutine(this.MoveSquare(this.square3.transform, mathMedium.square3));
			base.StartCoroutine(this.MoveSquare(this.square4.transform, mathMedium.square4));
			yield return new WaitForSeconds(1.2f);
			this.canAction = true;
			this.currentTimer = 10;
			if (!this.timerObj.activeSelf)
			{
				this.timerObj.SetActive(true);
				base.StartCoroutine(this.timer());
			}
		}
	}
	/// <summary>
	/// Uses a mode from 0 to 5 directly, without getModeLevel, moves no squares, and always scores
	/// with bonus amounts. Picks open 0.4 s after the fades start. It leaves currentTimer as it is,
	/// so a new timer started here counts down from whatever remains.
	/// </summary>
	private IEnumerator GenHardLevel()
	{
		this.bonus = true;
		int modeRandom = UnityEngine.Random.Range(0, 6);
		Debug.Log("mode : " + modeRandom);
		MathHard mathHard = new MathHard(modeRandom);
		this.resultList = mathHard.endPosition;
		this.setCharacter(mathHard.startPosition);
		yield return new WaitForSeconds(1f);
		this.audioManager.BeginGame();
		base.StartCoroutine(this.FadeOut(this.theftObj));
		base.StartCoroutine(this.FadeOut(this.copObj));
		base.StartCoroutine(this.FadeOut(this.moneyObj));
		base.StartCoroutine(this.FadeOut(this.farmerObj));
		yield return new WaitForSeconds(0.4f);
		this.canAction = true;
		GameManager.GAME_STATE = GAME_PLAYING;
		if (!this.timerObj.activeSelf)
		{
			this.timerObj.SetActive(true);
			base.StartCoroutine(this.timer());
		}
	}
	/// <summary>
	/// Counts down one second per tick from currentTimer; each Gen* resets it to 10, so scoring
	/// restarts the countdown without starting a second coroutine. At zero the game ends as time-up
	/// (GAMEOVER_TIMEUP) and all occupants are revealed, unless a window was picked in time: that
	/// pick's result goes on or ends the game.
	/// </summary>
	private IEnumerator timer()
	{
		// Starting at 10, this shows 10 down to 1, one value per second, and exits after the tenth
		// wait with currentTimer at 0.
		while (this.currentTimer > 0)
		{
			this.timerText.text = this.currentTimer.ToString();
			this.timerText.Commit();
			this.currentTimer--;
			this.audioManager.ClockTick();
			yield return new WaitForSeconds(1f);
			this.audioManager.ClockTock();
		}
		if (!this.canAction)
		{
			yield break;
		}
		// Blocks all further taps, shows 0, and reveals all four sprites at full alpha.
		this.bCheckTimeUp = true;
		this.audioManager.GameOver();
		this.timerText.text = this.currentTimer.ToString();
		this.timerText.Commit();
		GameManager.resultGame = GAMEOVER_TIMEUP;
		this.Popup.SetActive(true);
		this.visibleCharacter(this.copObj);
		this.visibleCharacter(this.farmerObj);
		this.visibleCharacter(this.moneyObj);
		this.visibleCharacter(this.theftObj);
	}
	/// <summary>
	/// Twenty steps of +0.05 alpha, 0.025 s apart, take about 0.5 s to go from 0 to about 1; float
	/// sums may land slightly off 1.
	/// </summary>
	private IEnumerator FadeIn(tk2dSprite obj)
	{
		float alpha = 0f;
		for (int i = 0; i < 20; i++)
		{
			alpha += 0.05f;
			obj.color = new Color(1f, 1f, 1f, alpha);
			yield return new WaitForSeconds(0.025f);
		}
	}
	/// <summary>
	/// Mirror of FadeIn, going from 1 down to about 0 in about 0.5 s.
	/// </summary>
	private IEnumerator FadeOut(tk2dSprite obj)
	{
		float alpha = 1f;
		for (int i = 0; i < 20; i++)
		{
			alpha -= 0.05f;
			obj.color = new Color(1f, 1f, 1f, alpha);
			yield return new WaitForSeconds(0.025f);
		}
	}
	private void invisibleCharacter(tk2dSprite obj)
	{
		obj.color = new Color(1f, 1f, 1f, 0f);
	}
	private void visibleCharacter(tk2dSprite obj)
	{
		obj.color = new Color(1f, 1f, 1f, 1f);
	}
	/// <summary>
	/// listPos[k] is the code at window k + 1. For example, [3, 1, 4, 2] puts the thief at
	/// window1Pos, money at window2Pos, the farmer at window3Pos and the cop at window4Pos. Lists
	/// whose length isn't 4 are ignored; a code outside 1..4 gets null from getCharacter and throws
	/// NullReferenceException.
	/// </summary>
	private void setCharacter(List<int> listPos)
	{
		if (listPos.Count == 4)
		{
			this.getCharacter(listPos[0]).transform.localPosition = this.window1Pos;
			this.getCharacter(listPos[1]).transform.localPosition = this.window2Pos;
			this.getCharacter(listPos[2]).transform.localPosition = this.window3Pos;
			this.getCharacter(listPos[3]).transform.localPosition = this.window4Pos;
		}
	}
	/// <summary>
	/// Returns null for any code other than the four character constants.
	/// </summary>
	private tk2dSprite getCharacter(int characterIndex)
	{
		tk2dSprite result = null;
		switch (characterIndex)
		{
		case MONEY:
			result = this.moneyObj;
			break;
		case COP:
			result = this.copObj;
			break;
		case THEFT:
			result = this.theftObj;
			break;
		case FARMER:
			result = this.farmerObj;
			break;
		}
		return result;
	}
	/// <summary>
	/// Window 1..4 maps to index 0..3; for example, a pick on window 3 reads resultList[2].
	/// </summary>
	private void checkResult()
	{
		this.genResult(this.resultList[this.currentSelection - 1]);
	}
	private IEnumerator DestroyMelonAndBreak(int character)
	{
		// Moves the sprites to their final windows so the reveal matches the pick.
		this.setCharacter(this.resultList);
		// Money and thief count as a win and continue the game.
		if (character != COP && character != FARMER)
		{
			if (character == THEFT)
			{
				this.Theft.SetActive(true);
				this.Cop.SetActive(false);
				this.Money.SetActive(false);
				this.Famer.SetActive(false);
			}
			else if (character == MONEY)
			{
				this.Theft.SetActive(false);
				this.Money.SetActive(true);
				this.Cop.SetActive(false);
				this.Famer.SetActive(false);
			}
			this.audioManager.MelonScore();
			yield return new WaitForSeconds(1f);
			this.currentMelon.renderer.enabled = false;
			UnityEngine.Object.Destroy(this.currentMelon);
			// Hiding timerObj and stopping this component's coroutines ends the countdown and any
			// running animations. The next round routine then finds timerObj inactive and starts a
			// fresh timer.
			this.timerObj.SetActive(false);
			base.StopAllCoroutines();
			this.audioManager.GameWin();
			// The sprite just revealed is hidden again before the next layout.
			if (character == MONEY)
			{
				this.invisibleCharacter(this.moneyObj);
			}
			else if (character == THEFT)
			{
				this.invisibleCharacter(this.theftObj);
			}
			// Level 2 continues with GenMediumLevel, where the sixth-round bonus applies.
			if (HomeManager.level == 0)
			{
				Debug.Log("Chế độ dễ");
				base.StartCoroutine(this.GenEasyLevel());
			}
			else if (HomeManager.level == 1)
			{
				Debug.Log("Chế độ trung bình");
				base.StartCoroutine(this.GenMediumLevel());
			}
			else if (HomeManager.level == 2)
			{
				Debug.Log("Chế độ khó 1");
				base.StartCoroutine(this.GenMediumLevel());
			}
			else
			{
				Debug.Log("Chế độ khó 2");
				base.StartCoroutine(this.GenHardLevel());
			}
		}
		else
		{
			// A loss shows all four result objects.
			this.Theft.SetActive(true);
			this.Cop.SetActive(true);
			this.Money.SetActive(true);
			this.Famer.SetActive(true);
			this.audioManager.MelonFail();
			yield return new WaitForSeconds(0.5f);
			this.currentMelon.renderer.enabled = false;
			// Spawned at a default point, then moved to the splash spot of the picked window:
			// windows 1 and 2 are on the left, 3 and 4 on the right.
			this.currentMelonBreak = (GameObject)UnityEngine.Object.Instantiate(this.melonBreak, new Vector3(-18.78f, 11f, -2f), Quaternion.identity);
			if (this.currentMelonBreak != null)
			{
				if (this.currentSelection == 1)
				{
					this.currentMelonBreak.transform.localPosition = new Vector3(-18.24f, 0.99f, -2f);
				}
				else if (this.currentSelection == 2)
				{
					this.currentMelonBreak.transform.localPosition = new Vector3(-18.24f, 11.43f, -2f);
				}
				else if (this.currentSelection == 3)
				{
					this.currentMelonBreak.transform.localPosition = new Vector3(16.63f, 12.19f, -2f);
				}
				else if (this.currentSelection == 4)
				{
					this.currentMelonBreak.transform.localPosition = new Vector3(16.63f, 0.35f, -2f);
				}
			}
			yield return new WaitForSeconds(0.5f);
			this.currentMelonBreak.renderer.enabled = false;
			this.timerObj.SetActive(false);
			// Stops the countdown and animations; no next round is started, so the popup ends
			// play.
			base.StopAllCoroutines();
			if (character == COP)
			{
				this.invisibleCharacter(this.copObj);
			}
			else if (character == FARMER)
			{
				this.invisibleCharacter(this.farmerObj);
			}
			this.audioManager.GameOver();
			this.Popup.SetActive(true);
			this.visibleCharacter(this.copObj);
			this.visibleCharacter(this.farmerObj);
			this.visibleCharacter(this.moneyObj);
			this.visibleCharacter(this.theftObj);
		}
	}
	/// <summary>
	/// Cop and farmer set GAME_OVER and a resultGame reason; money and thief set GAME_GETSCORE,
	/// which makes the next Gen* pick the next mode in order instead of a random one.
	/// </summary>
	private void genResult(int character)
	{
		// Each branch also spawns a score popup through Score.setPosition with the window number
		// and amount.
		if (character == COP)
		{
			Debug.Log("cảnh sát");
			GameManager.GAME_STATE = GAME_OVER;
			base.StartCoroutine(this.FadeIn(this.copObj));
			GameManager.resultGame = GAMEOVER_COP;
			// The penalty applies only when the score covers it: 800 stays 800, and 1200 becomes
			// 200.
			if (GameManager.score >= 1000)
			{
				GameManager.score -= 1000;
			}
			if (HomeManager.level == 2)
			{
				this.timerForHard = 0;
			}
			base.StartCoroutine(this.DestroyMelonAndBreak(COP));
		}
		else if (character == MONEY)
		{
			Debug.Log("tiền");
			GameManager.GAME_STATE = GAME_GETSCORE;
			GameObject scoreDisplay = (GameObject)UnityEngine.Object.Instantiate(this.scoreObj, this.scoreObj.transform.localPosition, Quaternion.identity);
			Score score = (Score)scoreDisplay.GetComponent("Score");
			score.setPosition(this.currentSelection, 1000);
			base.StartCoroutine(this.FadeIn(this.moneyObj));
			// Without bonus, money adds 1000; in a bonus round it adds 5000.
			if (!this.bonus)
			{
				GameManager.score += 1000;
			}
			else
			{
				GameManager.score += 5000;
			}
			// On level 2, counts rounds won; a loss resets it.
			if (HomeManager.level == 2)
			{
				this.timerForHard++;
			}
			base.StartCoroutine(this.DestroyMelonAndBreak(MONEY));
		}
		else if (character == THEFT)
		{
			Debug.Log("trộm");
			GameManager.GAME_STATE = GAME_GETSCORE;
			GameObject scoreDisplay = (GameObject)UnityEngine.Object.Instantiate(this.scoreObj, this.scoreObj.transform.localPosition, Quaternion.identity);
			Score score = (Score)scoreDisplay.GetComponent("Score");
			score.setPosition(this.currentSelection, 500);
			base.StartCoroutine(this.FadeIn(this.theftObj));
			if (!this.bonus)
			{
				GameManager.score += 500;
			}
			else
			{
				GameManager.score += 4500;
			}
			if (HomeManager.level == 2)
			{
				this.timerForHard++;
			}
			base.StartCoroutine(this.DestroyMelonAndBreak(THEFT));
		}
		else if (character == FARMER)
		{
			Debug.Log("nông dân");
			GameManager.GAME_STATE = GAME_OVER;
			base.StartCoroutine(this.FadeIn(this.farmerObj));
			GameManager.resultGame = GAMEOVER_FARMER;
			// Same rule as the cop penalty at 500: 400 stays 400, and 700 becomes 200.
			if (GameManager.score >= 500)
			{
				GameManager.score -= 500;
			}
			if (HomeManager.level == 2)
			{
				this.timerForHard = 0;
			}
			base.StartCoroutine(this.DestroyMelonAndBreak(FARMER));
		}
	}
	/// <summary>
	/// Cycles currentMode through 0..10: 3 becomes 4, and 10 wraps to 0. Callers ignore the return
	/// value and read currentMode.
	/// </summary>
	private int getModeLevel()
	{
		if (this.currentMode < 10)
		{
			this.currentMode++;
		}
		else
		{
			this.currentMode = 0;
		}
		return this.currentMode;
	}
}
