// The host's scene builders: only the objects, names, components and inspector values that the
// scripts look up, placed so that a click on a name reaches it. Art is blank.
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Engine.Register ("MenuPage", Menu);
		Engine.Register ("Loading", Loading);
		Engine.Register ("BowSelectionPage", BowSelection);
		Engine.Register ("InGame", InGame);
		Engine.Register ("LevelComplete", () => Result (true));
		Engine.Register ("GameWinPage", () => Result (false));
		Engine.Register ("StorePage", Store);
		// StorePage and store build the same scene, so either name passed to LoadLevel reaches it.
		Engine.Register ("store", Store);
		Engine.Register ("Settings", Settings);
	}

	static GameObject Make (string name, float x, float y, float z, GameObject parent = null)
	{
		var go = new GameObject (name);
		if (parent)
			go.transform.parent = parent.transform;
		// Set after parenting, so x, y and z are relative to the parent when there is one.
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static GUITexture Gui (string name, float x, float y, float width, float height)
	{
		// Unity 4's GUITexture reads x and y as screen fractions and pixelInset in pixels, so
		// 0.91, 0.88 with 83 by 83 fits inside the top right corner.
		var g = Make (name, x, y, 0).AddComponent<GUITexture> ();
		g.pixelInset = new Rect (0, 0, width, height);
		g.texture = new Texture2D { name = name };
		return g;
	}

	static GUIText Text (string name, float x, float y, string text)
	{
		var g = Make (name, x, y, 0).AddComponent<GUIText> ();
		g.text = text;
		return g;
	}

	/// <summary>A 3D button that the camera's ray picks by name.</summary>
	static GameObject Button (string name, float x, float y, GameObject parent = null)
	{
		var go = Make (name, x, y, 0, parent);
		// Raycast finds this box, so a click counts within 1 unit left or right and 0.5 up or down
		// of the button's centre.
		go.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 0.2f);
		return go;
	}

	static Camera Cam (string name, float x, float y, float z)
	{
		var go = Make (name, x, y, z);
		// FindWithTag("MainCamera") reaches this camera; the extra cameras in Settings and InGame
		// stay untagged.
		go.tag = "MainCamera";
		return go.AddComponent<Camera> ();
	}

	static Sprite[] Sprites (string name, int count)
	{
		var list = new Sprite[count];
		for (int i = 0; i < count; i++)
			list [i] = new Sprite { name = name + i };
		return list;
	}

	static T Sound<T> (string name) where T : MonoBehaviour, new ()
	{
		var go = Make (name, 0, 0, 0);
		// The AudioSource goes first: on an active object AddComponent wakes T at once, and its
		// audio must already be there.
		go.AddComponent<AudioSource> ();
		return go.AddComponent<T> ();
	}

	static void Menu ()
	{
		Cam ("Main Camera", 0, 0, -10);
		Make ("Menu", 0, 0, 0).AddComponent<MenuPage> ();
		Make ("Menu1", 0, 0, 0).AddComponent<Menu1> ();
		Button ("PlayBtn", 5, 2);
		Button ("TimerBtn", 5, 0);
		Button ("ClassicBtn", 5, -2);
		var type1 = Make ("type1", -5, 3, 0);
		type1.AddComponent<SpriteRenderer> ();
		var t1 = type1.AddComponent<type1Script> ();
		t1.arrowImg = Make ("type1Arrow", 0.7f, 0.6f, 0);
		t1.type1SpirteList = Sprites ("type1_", 4);
		Make ("type2", -5, 0, 0).AddComponent<type2script> ();
		var t3 = Make ("type3", -5, -3, 0).AddComponent<type3Script> ();
		t3.type3Spark1 = Make ("spark1", -5, -3, 0);
		t3.type3Spark2 = Make ("spark2", -5, -3, 0);
		t3.MGIcon = Make ("MGIcon", -5, -3, 0);
		var type4 = Make ("type4", -2, 3, 0);
		type4.AddComponent<SpriteRenderer> ();
		type4.AddComponent<type4Script> ().type4SpirteList = Sprites ("type4_", 5);
		var toggle = Gui ("downnew", 0.9f, 0.02f, 60, 60).gameObject.AddComponent<upDown> ();
		toggle.upnew = new Texture2D { name = "upnew" };
		toggle.downnew = new Texture2D { name = "downnew" };
	}

	static void Loading ()
	{
		Make ("Loading", 0, 0, 0).AddComponent<Loading> ();
		var spinner = Make ("spinner", 0, 0, 0).AddComponent<loadRotater> ();
		// 1280 by 800 matches the stub screen, so the background fills it.
		spinner.bg = Gui ("loadingBg", 0, 0, 1280, 800).gameObject;
		spinner.loadingTxt = Make ("LoadingText", 0, -1, 0).AddComponent<TextMesh> ();
	}

	static void BowSelection ()
	{
		Cam ("Main Camera", 0, 0, -10);
		var page = Make ("BowSelection", 0, 0, 0).AddComponent<BowSelectionPage> ();
		page.AllBows = Make ("AllBows", 0, 0, 0);
		page.leftArrow = Button ("LeftArrow", -7, 0);
		page.rightArrow = Button ("RightArrow", 7, 0);
		Button ("Bow_HomeBtn", -7, 4);
		Text ("TotalMoney", 0.8f, 0.95f, "");
		// Index equals bow number; slot 0 stays null, as does slot 1 of buy, locks and cost, since
		// bow 1 has none.
		var play = new GameObject[6];
		var buy = new GameObject[6];
		var locks = new GameObject[6];
		var cost = new GameObject[6];
		for (int i = 1; i <= 5; i++) {
			// Bow i stands at x = 12(i - 1), from 0 to 48; its buttons sit relative to it, so
			// PlayBtn2 is at (10, -3).
			var bow = Make ("Bow" + i, 12 * (i - 1), 0, 0, page.AllBows);
			play [i] = Button ("PlayBtn" + i, -2, -3, bow);
			if (i > 1) {
				buy [i] = Button ("BuyBtn" + i, 2, -3, bow);
				locks [i] = Make ("lock" + i, 0, 0, -1, bow);
				cost [i] = Make ("cost" + i, 2, -2, 0, bow);
			}
		}
		page.playBtn1 = play [1]; page.playBtn2 = play [2]; page.playBtn3 = play [3]; page.playBtn4 = play [4]; page.playBtn5 = play [5];
		page.buyBtn2 = buy [2]; page.buyBtn3 = buy [3]; page.buyBtn4 = buy [4]; page.buyBtn5 = buy [5];
		page.lock2 = locks [2]; page.lock3 = locks [3]; page.lock4 = locks [4]; page.lock5 = locks [5];
		page.cost2 = cost [2]; page.cost3 = cost [3]; page.cost4 = cost [4]; page.cost5 = cost [5];
	}

	static void Store ()
	{
		Cam ("Main Camera", 0, 0, -10);
		var page = Make ("Store", 0, 0, 0).AddComponent<storenew> ();
		page.storeInnerBg = Make ("storeInnerBg", 20, 0, 1);
		page.storeHomeBtn = Button ("HomeBtn", 20, 3);
		page.cashBgs = Make ("cashBgs", 0, 10, 1);
		// x = 2.2i - 7 gives -4.8, -2.6, -0.4, 1.8 and 4.0; 2.2 apart with boxes 2 wide leaves 0.2
		// between buttons.
		for (int i = 1; i <= 5; i++)
			Button ("BuyBtn" + i, 2.2f * i - 7, -2);
	}

	static void Settings ()
	{
		Cam ("Main Camera", 0, 0, -10);
		Make ("Camera", 0, 5, -10).AddComponent<Camera> ();
		Gui ("igm", 1.2f, 0.6f, 200, 100);
		Gui ("home", 1.2f, 0.3f, 100, 100);
		Gui ("soundoff", 1.2f, 0.3f, 100, 100);
		Make ("Settings", 0, 0, 0).AddComponent<settingsnew> ();
		Make ("Testing", 0, 0, 0).AddComponent<testing> ();
	}

	/// <summary>LevelComplete (with lcnew) and GameWinPage share the result screen.</summary>
	static void Result (bool levelComplete)
	{
		var win = Make ("GameWin", 0, 0, 0).AddComponent<GameWin> ();
		win.homeGui2 = Gui ("home", 1.0f, 0.15f, 104, 104);
		win.moreGui = Gui ("more", 1.0f, 0.15f, 104, 104);
		win.boardGui = Gui ("board", 0.31f, 0.2f, 724, 496);
		win.gskin = new GUISkin ();
		if (levelComplete) {
			Gui ("lcdummy", 0.3f, 0.5f, 400, 100);
			Gui ("lcbg", 0, 0, 1280, 800);
			Make ("LevelComplete", 0, 0, 0).AddComponent<lcnew> ();
		}
	}

	static GameObject Apple (string name, float x, float y, float z, GameObject parent)
	{
		var apple = Make (name, x, y, z, parent);
		// Kinematic, so the physics step never moves it, yet moving bodies still sweep its trigger
		// sphere: reach 0.1 meets it at 0.3 + 0.1 = 0.4.
		apple.AddComponent<Rigidbody> ().isKinematic = true;
		var ball = apple.AddComponent<SphereCollider> ();
		ball.radius = 0.3f;
		ball.isTrigger = true;
		apple.AddComponent<TargetAimScriptMe> ();
		return apple;
	}

	static GameObject Character (string name, string pose, float z, GameObject level)
	{
		// With the level at (9.25, 0, 0.37) the body lands at (10, 0, z) in the world, and its
		// apples at (10, 7.3, -k).
		var body = Make (name, 0.75f, 0, -0.37f + z, level);
		body.AddComponent<Animation> ();
		body.AddComponent<CharacterCont> ().posName = pose;
		return body;
	}

	/// <summary>
	/// The player shoots along +x from (0, 7.3, 0); each level's apples stand 10 units away at
	/// (10, 7.3, -k), k = 0..9, so each next apple is 200 pixels of drag to the right. The jar
	/// stands at z 2 and the target at z 4 (400 and 800 pixels to the left).
	/// </summary>
	static void InGame ()
	{
		var arrow = Make ("arr", 0, 0, 0);
		arrow.AddComponent<Rigidbody> ().isKinematic = true;
		arrow.AddComponent<SphereCollider> ().radius = 0.1f;
		Engine.Asset ("arr", arrow);
		var arrMe = Make ("arrMe", 0, 0, 0);
		arrMe.AddComponent<Rigidbody> ().isKinematic = true;
		Engine.Asset ("arrMe", arrMe);
		Engine.Asset ("headApple", Apple ("headApple", 0, 0, 0, null));
		Engine.Asset ("headAppleD", Apple ("headAppleD", 0, 0, 0, null));
		var effect = Make ("AppleEffect", 0, 0, 0);
		effect.AddComponent<NcParticleSystem> ();
		effect.AddComponent<HandleEffect> ();
		effect.AddComponent<DestroyMe> ().time = 2;
		Make ("editorOnly", 0, 0, 0, effect).AddComponent<NcDontActive> ();
		Engine.Asset ("AppleEffect", effect);
		var flying = Make ("AppleEffectPr", 0, 0, 0);
		flying.AddComponent<EffectScriptSample> ();
		flying.AddComponent<DestroyMe> ().time = 2;
		NcDetachObject.Create (flying, Make ("crumbs", 0, 0, 0, flying));
		Engine.Asset ("AppleEffectPr", flying);
		var blast = Make ("bottleBlast_brown", 0, 0, 0);
		blast.AddComponent<ParticleSystem> ();
		Engine.Asset ("bottleBlast_brown", blast);
		Engine.Asset ("LEVELFAIL2", new AudioClip { name = "LEVELFAIL2" });
		Engine.Asset ("HitApple", new AudioClip { name = "HitApple" });

		// Levels come first, so that GameManager, which starts after them, has the last word on time.
		var levels = new GameObject[20];
		for (int n = 1; n <= 20; n++) {
			levels [n - 1] = Make ("Level" + n, 9.25f, 0, 0.37f);
			var body = Character ("Character", "Pos2", 0, levels [n - 1]);
			for (int k = 0; k < 10; k++)
				Apple ("Apple" + k, 0, 7.3f, -k, body);
			// Only Level1 starts active; GameObject.Find and the physics sweep skip the other
			// levels.
			levels [n - 1].SetActive (n == 1);
		}
		// Only Level2 carries the juggler, at world z 7 with apples at z 6.5 and 7.5; it stays
		// inactive until Level2 is.
		var juggler = Character ("Juggler", "Pos3", 7, levels [1]).GetComponent<CharacterCont> ();
		juggler.appleRight = Apple ("AppleRight", 0, 7.3f, -0.5f, juggler.gameObject);
		juggler.appleLeft = Apple ("AppleLeft", 0, 7.3f, 0.5f, juggler.gameObject);
		// Found through Level1's transform because every level has a Character/Apple0 of the same
		// name.
		var firstApple = levels [0].transform.FindChild ("Character").FindChild ("Apple0").gameObject;
		Make ("appleShadow", 10, 0, 0).AddComponent<AnimationRecorder> ().appleRe = firstApple;
		Make ("birds", 10, 15, 0).AddComponent<SwarmCenter> ().speed = 30;
		var swing = Make ("swing", 12, 3, 0).AddComponent<FrontAndBack> ();
		swing.frontLimit = Make ("swingFront", 12, 3, 1);
		swing.BackLimit = Make ("swingBack", 12, 3, -1);

		var player = Make ("Player", 0, 0, 0);
		var cam = Cam ("Main Camera", 0, 7.3f, 0);
		// Player is at the origin, so the camera's place is the same whether parenting keeps world
		// or local position.
		cam.transform.parent = player.transform;
		Make ("arr", 0, 7.3f, 0, player);
		var bowArrow = Make ("bowarrow1", 0.3f, 7, 0.2f, player).AddComponent<Animator> ();
		Engine.Rule (bowArrow, "handUp", "Base Layer.bowShaking", 0.3f);
		Engine.Rule (bowArrow, "handDown", "Base Layer.handDownAnim", 0.2f);
		Engine.Rule (bowArrow, "makeReady", "Base Layer.idle", 0);
		var bows = Make ("Bows", 0.3f, 7, 0.2f, player);
		for (int i = 1; i <= 6; i++)
			Make ("bow" + i, 0, 0, 0, bows).AddComponent<Renderer> ();
		bows.AddComponent<BowSwitcher> ();
		var aim = Make ("aim", 10, 7.3f, 0);
		Make ("targetPoint", 0, 0, 0, aim);

		var ground = Make ("Ground", 0, -0.5f, 0);
		// Centre y -0.5 and height 1 put the top face at y 0, 400 units across.
		ground.AddComponent<BoxCollider> ().size = new Vector3 (400, 1, 400);
		ground.AddComponent<GarbageCollision> ();
		var jar = Make ("jar", 10, 7.3f, 2);
		jar.AddComponent<BoxCollider> ().size = new Vector3 (0.6f, 0.6f, 0.6f);
		jar.AddComponent<bottleBlastScript> ();
		var slow = Make ("SlowCamera", 5, 8, 4).AddComponent<Camera> ();
		var target = Make ("target", 10, 7.3f, 4);
		var face = target.AddComponent<SphereCollider> ();
		face.isTrigger = true;
		target.AddComponent<TargetAimScript> ().camSlow = slow;
		// 24 kinematic pieces from y -0.33 to 0.36 about the target's centre, 0.03 apart.
		for (int i = 1; i <= 24; i++)
			Make ("split" + i, 0, (i - 12) * 0.03f, 0, target).AddComponent<Rigidbody> ().isKinematic = true;
		Make ("Score", 0, 0, 0, Make ("ScoreClip", 10, -50, 0)).AddComponent<TextMesh> ();

		var clips = Sound<soundcontroller> ("soundclipps");
		clips.levelcompletesound = new AudioClip { name = "levelcomplete" };
		clips.levelfailsound = new AudioClip { name = "levelfail" };
		Sound<soundcontrollerBG> ("soundbg").soundbg = new AudioClip { name = "bg" };
		Sound<beepcontrol> ("beep").audio.Play ();

		Gui ("PauseButton", 0.91f, 0.88f, 83, 83);
		Gui ("timebg", 0.44f, 0.91f, 140, 36);
		Text ("TimerText", 0.465f, 0.92f, "00:00");
		Gui ("arrowcountimg", 0.01f, 0.875f, 192, 96);
		Text ("arrowcount", 0.07f, 0.94f, "0");
		Gui ("Nextlevel", 1.0f, 0.1f, 295, 82);
		Text ("Distance", 0.4f, 0.8f, "Distance:10F");
		Text ("DistanceAnim", 1.5f, 0.67f, "");
		var failScreen = Make ("LevelFailScreen", 0, 0, 0);
		// Inactive from here on, so GameObject.Find cannot see them; GameManager gets both by
		// reference.
		failScreen.SetActive (false);
		var pausePopup = Make ("PausePopup", 0, 0, 0);
		pausePopup.SetActive (false);

		var controller = Make ("GameController", 0, 0, 0).AddComponent<GameController> ();
		controller.mainAim = aim;
		controller.LookAts = Make ("LookAt", 10, 7.3f, 0).transform;
		controller.valSign = -1;
		var manager = Make ("GameManager", 0, 0, 0).AddComponent<GameManager> ();
		manager.headApple = firstApple;
		manager.lv = levels;
		// PauseButton must already exist and be active, or Find gives null.
		manager.pauseGui = GameObject.Find ("PauseButton").guiTexture;
		manager.noOfArrow = Gui ("arrowHint", 0.15f, 0.9f, 188, 60);
		manager.helppop = Gui ("helppop", 0.19f, 0.19f, 768, 480);
		manager.helpCloseBtn = Gui ("helpClose", 0.715f, 0.68f, 64, 64);
		manager.levelFail = failScreen;
		manager.pauseObj = pausePopup;
		Make ("Help", 0, 0, 0).AddComponent<HelpPopUp> ().helpPopUp = manager.helpCloseBtn;
		Make ("StatusCheck", 0, 0, 0).AddComponent<StatusCheck> ();
	}
}
