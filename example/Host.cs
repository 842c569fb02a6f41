// The engine's part, as Unity's scene files and touch input would play it: builds each scene's
// objects, wires the scripts' public fields, runs the frames and hands typed commands to the scripts.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Resets the engine's clock, quit flag, time scale and pending loads, then sets the width
	/// before scene 1 is built so the first scene's scripts already see it. The seed makes
	/// Random.Range repeat from run to run. Scene builders are registered by level number, and
	/// Engine.Load runs the first Awake and Start at once, with no frame between.
	/// </summary>
	public static void Start(int width, int seed)
	{
		Engine.Reset();
		Screen.width = width;
		UnityEngine.Random.InitState(seed);
		Engine.scenes[1] = LoadingScene;
		Engine.scenes[2] = HomeScene;
		Engine.scenes[3] = GameScene;
		Engine.Load(1);
	}

	/// <summary>wait SECONDS, press METHOD, tap NAME or tap X Y, key KEY, show.</summary>
	public static void Do(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
		case "wait":
			// Seconds become whole frames of 1/60 s, rounded: wait 2.5 runs 150 frames and wait
			// 0.35 runs 21. Frames are counted, not game time, so while Time.timeScale is below 1
			// the game clock moves less. The loop stops early once the game quits.
			for (int i = (int)Math.Round(float.Parse(words[1]) * 60f); i > 0 && !Engine.quit; i--)
			{
				Engine.Frame();
			}
			break;
		case "press":
			// A button sends its message to the scene's scripts, as a tk2d button would.
			var targets = Engine.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>()
				.Select(b => (behaviour: b, method: b.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)))
				.Where(t => t.method != null).ToArray();
			foreach (var target in targets)
			{
				target.method.Invoke(target.behaviour, null);
			}
			if (targets.Length == 0)
			{
				Console.WriteLine("no button " + words[1]);
			}
			// One frame follows so the press takes effect: a scene the press asked to load is
			// swapped in at that frame's end.
			Engine.Frame();
			break;
		case "tap":
			// Looks up by tag or name in scene order and takes the first match. Window colliders
			// carry their name as tag, so tap Window2 finds the collider at (-17, 11).
			GameObject named = Engine.scene.FirstOrDefault(o => o.tag == words[1] || o.name == words[1]);
			// Three words mean coordinates: tap -5 5 taps world point (-5, 5), since the camera
			// maps screen points to world points one to one.
			if (words.Length > 2)
			{
				Engine.Tap(float.Parse(words[1]), float.Parse(words[2]));
			}
			else if (named != null)
			{
				// The raycast at this point picks the lowest-z active collider there, which may
				// belong to another object if one lies nearer.
				Engine.Tap(named.transform.position.x, named.transform.position.y);
			}
			else
			{
				Console.WriteLine("nothing named " + words[1]);
			}
			break;
		case "key":
			// Enum.Parse throws on a name that KeyCode lacks. The key counts as down for this one
			// frame only.
			Engine.Key(Enum.Parse<KeyCode>(words[1]));
			break;
		case "show":
			// Lists active, rendered objects with their world position and each component that
			// overrides ToString, such as sprites, text meshes, progress bars and audio sources.
			// Components that keep Object's ToString, such as Transform, are left out.
			foreach (GameObject o in Engine.scene.Where(o => o.activeInHierarchy && o.renderer.enabled))
			{
				Console.WriteLine("  " + o.name + " " + o.transform.position + string.Concat(o.components
					.Where(c => c.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object)).Select(c => ", " + c)));
			}
			break;
		default:
			Console.WriteLine("unknown command: " + command);
			break;
		}
	}

	/// <summary>
	/// x and y go into localPosition before the parent is set, and setting parent converts nothing,
	/// so with a parent they are an offset from it: musicSpr at (-3, 0) sits 3 units left of
	/// optionGame.
	/// </summary>
	static GameObject Obj(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.localPosition = new Vector3(x, y, 0f);
		if (parent != null)
		{
			o.transform.parent = parent.transform;
		}
		return o;
	}

	/// <summary>
	/// Built inactive, so its behaviours get no Awake or Start, and press and raycasts skip it and
	/// its children until a script calls SetActive(true).
	/// </summary>
	static GameObject Hidden(string name)
	{
		GameObject o = Obj(name);
		o.SetActive(false);
		return o;
	}

	/// <summary>A prefab is kept out of the scene; Instantiate copies it in.</summary>
	static GameObject Prefab(string name, float x = 0f, float y = 0f)
	{
		// The GameObject constructor adds every object to the scene, so the prefab is taken back
		// out. Its scripts never wake and no scene search finds it, while Instantiate's copy,
		// named with (Clone), joins the scene.
		GameObject o = Obj(name, x, y);
		Engine.scene.Remove(o);
		return o;
	}

	static tk2dSprite Sprite(string name, float x, float y, GameObject parent)
	{
		tk2dSprite sprite = Obj(name, x, y, parent).AddComponent<tk2dSprite>();
		sprite.SetSprite(name);
		return sprite;
	}

	/// <summary>
	/// Only Window colliders take their name as tag. Size is the full width and height, so a size-6
	/// window covers 3 units each way from its centre. The wall at z 10, 100 wide, lies behind
	/// everything, since the raycast picks the lowest z: tap -5 5 misses every window (nearest edge
	/// at x -14) and hits the wall.
	/// </summary>
	static void Collider(string name, float x, float y, float z, float size)
	{
		GameObject o = Obj(name, x, y);
		o.tag = name.StartsWith("Window") ? name : "Untagged";
		o.transform.localPosition.z = z;
		o.AddComponent<Collider>().size = new Vector3(size, size, 0f);
	}

	static void LoadingScene()
	{
		Loading loading = Obj("Loading").AddComponent<Loading>();
		loading.loadingBar = Obj("loadingBar", 0f, -100f).AddComponent<tk2dUIProgressBar>();
		loading.mainObj = Obj("mainObj", 480f);
		loading.comingSoon = Prefab("comingSoon");
		loading.btnBankTheft = Obj("btnBankTheft", -200f, -300f).transform;
		loading.btnGoldTheft = Obj("btnGoldTheft", 200f, -300f).transform;
	}

	static void HomeScene()
	{
		HomeManager home = Obj("HomeManager").AddComponent<HomeManager>();
		home.playGame = Obj("playGame");
		home.modeGame = Obj("modeGame");
		home.optionGame = Hidden("optionGame");
		home.helpGame = Hidden("helpGame");
		home.musicSpr = Sprite("musicSpr", -3f, 0f, home.optionGame);
		home.soundSpr = Sprite("soundSpr", 3f, 0f, home.optionGame);
		home.audio = Obj("music").AddComponent<AudioSource>();
	}

	static void GameScene()
	{
		GameManager game = Obj("GameManager").AddComponent<GameManager>();
		game.melonLeft = Prefab("melonLeft", -8f, -12f);
		game.melonRight = Prefab("melonRight", 8f, -12f);
		game.melonBreak = Prefab("melonBreak");
		game.MelonBreakToWallLeft = Prefab("MelonBreakToWallLeft");
		game.MelonBreakToWallRight = Prefab("MelonBreakToWallRight");
		game.scoreObj = Prefab("scoreObj");
		// The text mesh is on the prefab itself, so Instantiate points a copy's scoreText at the
		// copy's own mesh.
		game.scoreObj.AddComponent<Score>().scoreText = game.scoreObj.AddComponent<tk2dTextMesh>();
		game.Popup = Hidden("Popup");
		PopUp popUp = game.Popup.AddComponent<PopUp>();
		popUp.title = Sprite("title", 0f, 5f, game.Popup);
		popUp.clockSprite = Sprite("clock", -5f, -3f, game.Popup);
		popUp.characterSprite = Sprite("character", 5f, -3f, game.Popup);
		popUp.scoreText = Obj("popupScore", 0f, 0f, game.Popup).AddComponent<tk2dTextMesh>();
		game.Cop = Hidden("Cop");
		game.Famer = Hidden("Famer");
		game.Money = Hidden("Money");
		game.Theft = Hidden("Theft");
		// The occupants' window places are relative to this object.
		game.Charactor = Obj("Charactor", -17.5f, 11f);
		game.moneyObj = Sprite("money", 0f, 0f, game.Charactor);
		game.copObj = Sprite("cop", 0f, 0f, game.Charactor);
		game.theftObj = Sprite("theft", 0f, 0f, game.Charactor);
		game.farmerObj = Sprite("farmer", 0f, 0f, game.Charactor);
		// The four squares start at the pos1 to pos4 points of MathEasy built for mode 0.
		MathEasy places = new MathEasy(0);
		game.square1 = Obj("square1", places.pos1.x, places.pos1.y);
		game.square2 = Obj("square2", places.pos2.x, places.pos2.y);
		game.square3 = Obj("square3", places.pos3.x, places.pos3.y);
		game.square4 = Obj("square4", places.pos4.x, places.pos4.y);
		game.scoreText = Obj("score", 0f, 18f).AddComponent<tk2dTextMesh>();
		game.timerObj = Obj("timer", 10f, 18f);
		game.timerText = game.timerObj.AddComponent<tk2dTextMesh>();
		game.audioManager = Obj("AudioManager").AddComponent<AudioManager>();
		game.audioManager.audio = game.audioManager.gameObject.AddComponent<AudioSource>();
		// Every public AudioClip field of AudioManager gets a clip named after the field, so a
		// played clip prints as, for example, sound melonScore.
		foreach (FieldInfo clip in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
		{
			clip.SetValue(game.audioManager, new AudioClip { name = clip.Name });
		}
		game.mainMusic = Obj("mainMusic").AddComponent<AudioSource>();
		Obj("PauseGame").AddComponent<PauseGame>().pauseObj = Obj("pauseObj");
		Collider("Window1", -17f, 0f, 0f, 6f);
		Collider("Window2", -17f, 11f, 0f, 6f);
		Collider("Window3", 17f, 11f, 0f, 6f);
		Collider("Window4", 17f, 0f, 0f, 6f);
		Collider("Back", -20f, 17f, 0f, 3f);
		Collider("wall", 0f, 0f, 10f, 100f);
	}
}
