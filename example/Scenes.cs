// The scenes, as the engine's editor would hold them: for each build index, the objects the scripts
// look up, with the scripts attached. No game logic lives here; there is no art, only placeholders.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Indexed by level minus one; these names make up the button objects' names, such as
	/// PressBtnEasy and PressBtnEasyHelp.
	/// </summary>
	static readonly string[] levels = { "VeryEasy", "Easy", "Normal", "Hard", "Impos" };

	/// <summary>
	/// Index 0 is the level select and 1 to 5 are the levels; 6 to 10 add the button for index
	/// minus five, so 7 gets PressBtnEasy at (0, -50), and higher indexes get only PressBtnHome.
	/// </summary>
	public static void Fill(int index) {
		if (index == 0) LevelSelect();
		else if (index <= 5) Level(index);
		else {
			// The help scenes go on to their level; these and the end scenes go home.
			if (index <= 10) LevelButton(index - 5, null);
			Obj("PressBtnHome", 0, -200, 0, null).AddComponent<PressBtnHome>();
		}
	}

	/// <summary>
	/// AddComponent on a new object runs a script's Awake and OnEnable at once, so components a
	/// script looks up in Awake must be added first; Start waits for the next Engine.Step.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, GameObject parent) {
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	/// <summary>
	/// level must be 1 to 5, as it indexes levels.
	/// </summary>
	static void LevelButton(int level, GameObject menu) {
		GameObject b = Obj("PressBtn" + levels[level - 1], 0, -50, 0, menu);
		if (level == 1) b.AddComponent<PressBtnVeryEasy>();
		if (level == 2) b.AddComponent<PressBtnEasy>();
		if (level == 3) b.AddComponent<PressBtnNormal>();
		if (level == 4) b.AddComponent<PressBtnHard>();
		if (level == 5) b.AddComponent<PressBtnImpos>();
	}

	static void LevelSelect() {
		// Untagged, so Camera.main returns the ARCamera instead.
		Obj("GameCamera", 0, 0, -10, null).AddComponent<Camera>();
		GameObject arCamera = Obj("ARCamera", 0, 0, -10, null);
		arCamera.tag = "MainCamera";
		arCamera.AddComponent<Camera>();
		arCamera.AddComponent<CameraS>();
		arCamera.AddComponent<AndroidT>();

		// The printed marker and the politicians standing on it, 150 apart from x -300.
		GameObject target = Obj("ImageTarget", 0, 0, 0, null);
		target.AddComponent<TrackableBehaviour>().TrackableName = "LevelSelect";
		target.AddComponent<TrackLvl1>();
		// Each model's Part child holds a 100×200×100 box: through the ARCamera, a touch at (400,
		// 240) casts from (0, 0, -10) along z into TutoPart, and one at (100, 240) into EvoPart.
		Model("Evo", "EvoModel", -300, target).AddComponent<ClickEvo>();
		Model("Samuel", "SamuelModel", -150, target).AddComponent<ClickSamuel>();
		Model("Tuto", "TutoModel", 0, target).AddComponent<ClickTuto>();
		Model("Juan", "JuanModel", 150, target).AddComponent<ClickJuan>();
		Model("Fernando", "Untagged", 300, target).AddComponent<ClickFernando>();

		// One menu a difficulty, each with its level and help buttons.
		string[] menus = { "btn_1_MuyFacil", "btn_2_Facil", "btn_3_Normal", "btn_4_Dificil", "btn_5_Impos" };
		for (int i = 0; i < 5; i++) {
			// Menus step down from y 200 by 100; in each, help sits at the origin and the level
			// button 50 below, so btn_2_Facil at (-969, 100) holds PressBtnEasy at (-969, 50).
			GameObject menu = Obj(menus[i], -969, 200 - 100 * i, 0, null);
			GameObject help = Obj("PressBtn" + levels[i] + "Help", 0, 0, 0, menu);
			if (i == 0) help.AddComponent<PressBtnVeryEasyHelp>();
			if (i == 1) help.AddComponent<PressBtnEasyHelp>();
			if (i == 2) help.AddComponent<PressBtnNormalHelp>();
			if (i == 3) help.AddComponent<PressBtnHardHelp>();
			if (i == 4) help.AddComponent<PressBtnImposHelp>();
			LevelButton(i + 1, menu);
		}
		Obj("Menus", 0, 0, 0, null).AddComponent<OnFind>();

		Sound<AudioPlayInicio>("inicio");
		Sound<AudioPlayMrPanza>("mrpanza");
		Sound<AudioPlayPickUp>("pickup");
		Sound<AudioPlayTutoMuere>("tutomuere");
	}

	static GameObject Model(string name, string tag, float x, GameObject target) {
		GameObject model = Obj(name, x, 0, 0, target);
		model.tag = tag;
		model.AddComponent<Renderer>();
		model.AddComponent<Animation>();
		GameObject part = Obj(name + "Part", 0, 0, 0, model);
		part.tag = "Part";
		part.AddComponent<Collider>().size = new Vector3(100, 200, 100);
		return model;
	}

	/// <summary>
	/// The AudioSource goes on before T so T's Awake already finds it; the object takes T's name,
	/// e.g. AudioPlayInicio.
	/// </summary>
	static void Sound<T>(string clip) where T : Component, new() {
		GameObject g = Obj(typeof(T).Name, 0, 0, 0, null);
		g.AddComponent<AudioSource>().clip = Clip(clip);
		g.AddComponent<T>();
	}

	static void Level(int level) {
		GameObject camera = Obj("Camera", 0, 0, -10, null);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		GameObject gm = Obj("GM", 0, 0, 0, null);
		gm.tag = "GM";
		// Fields set after AddComponent, like respwn, are missing in Awake and OnEnable but are
		// set by Start.
		gm.AddComponent<GM>().respwn = Clip("respawn");
		Obj("LivesManager", 0, 0, 0, null).AddComponent<LivesManager>();
		GameObject hud = Obj("HUD", 0, 0, 0, null);
		// Vida1 to Vida3 sit at x -310, -270 and -230.
		for (int i = 1; i <= 3; i++) Obj("Vida" + i, -350 + 40 * i, 200, 0, hud).AddComponent<Renderer>();
		// At y -1000 these start outside the camera's 800×480 view.
		Obj("ChatWin", 0, -1000, 0, hud).AddComponent<Renderer>();
		Obj("ChatMiss", 0, -1000, 0, hud).AddComponent<Renderer>();
		Obj("VoteTuto", 300, 200, 0, hud).AddComponent<Renderer>();

		GameObject background = Obj("Background", 0, 0, 10, null);
		background.transform.localScale = new Vector3(20, 1, 1);
		background.AddComponent<Renderer>();
		background.AddComponent<BGameLoop>();
		GameObject layer = Obj("Layer", 0, 0, -2, null);
		layer.AddComponent<Renderer>();
		Obj("Parallax", 0, 0, 0, null).AddComponent<Parallaxing>().backgrounds = new[] { layer.transform };

		// WayPoint trails the player (Player moves it); wayPoint is carried by the player.
		GameObject wayPoint = Obj("WayPoint", -200, 0, 0, null);
		GameObject player = Obj("Player", -200, 0, 0, null);
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<AudioSource>().clip = Clip("billete");
		player.AddComponent<Animator>();
		player.AddComponent<Collider2D>();
		player.AddComponent<JPlayer>();
		Player script = player.AddComponent<Player>();
		script.pickup = Clip("pickup");
		script.wayPoint = wayPoint;
		Obj("Graphics", 0, 0, 0, player).AddComponent<Renderer>();
		// Names compare case-sensitively, so this child and the root WayPoint stay apart; it
		// starts at world x -150.
		Obj("wayPoint", 50, 0, 0, player);

		// One of each thing the player can touch, named as tagged.
		string[] contacts = { "Pickup10", "MASVote", "1KTrap", "TriggerTrap", "Destroy", "Bumper", "Checker", "Ground", "MoveTile" };
		for (int i = 0; i < contacts.Length; i++) {
			// Spaced 100 apart from x 0: Pickup10 is at 0, and MoveTile, the only one with a body,
			// is at 800.
			GameObject contact = Obj(contacts[i], 100 * i, 0, 0, null);
			contact.tag = contacts[i];
			contact.AddComponent<Renderer>();
			contact.AddComponent<Collider2D>();
			if (contacts[i] == "MoveTile") contact.AddComponent<Rigidbody2D>();
		}
		// SpawnRock copies this object by name; copies are named Rock(Clone), so Find keeps
		// returning it.
		GameObject rock = Obj("Rock", 0, 1000, 0, null);
		rock.AddComponent<Renderer>();
		rock.AddComponent<Rigidbody2D>();
		// Kept out of the scene, the prefab is skipped by Find and the frame loop, and Get10Bill's
		// Awake waits until Instantiate copies it, tag included, as Bill(Clone).
		GameObject bill = Engine.Prefab("Bill");
		bill.tag = "Pickup10";
		bill.AddComponent<Renderer>();
		bill.AddComponent<Collider2D>();
		bill.AddComponent<Get10Bill>();
		Obj("BillSpawn", 150, 0, 0, null).AddComponent<Instantiate10Bill>().bill = bill;

		// The enemies, where each level's branch of FollowPlayer finds them.
		float[] enemyX = { 500, 500, 400, -600, 500 }, enemyY = { 100, 200, 0, 0, 0 };
		// Level 4, for example, places Enemy at (-600, 0).
		GameObject enemy = Obj("Enemy", enemyX[level - 1], enemyY[level - 1], 0, null);
		enemy.AddComponent<Animator>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<FollowPlayer>().Running = Clip("running");
		if (level == 3) {
			Obj("Patrol7A", 300, 0, 0, null);
			Obj("Patrol7B", 515, 0, 0, null);
		}
		Obj("Blocker", -400, 50, 0, null).AddComponent<BlockerFollow>();
		Obj("DropPlayer", 1170, 300, 0, null).AddComponent<DropPlayer>();
		Obj("DropFinal", 2344, 300, 0, null).AddComponent<DropFinal>();

		// Names travel with the events: Move reports JoyMove and Press reports JoyJump; the joy
		// command finds JoyMove by name.
		Obj("JoyMove", 0, 0, 0, null).AddComponent<EasyJoystick>();
		Obj("JoyJump", 0, 0, 0, null).AddComponent<EasyButton>();
		Touch<BtnLeft>();
		Touch<BtnRight>();
	}

	// The controller and its body go first: BtnLeft looks the controller up in Awake.
	static void Touch<T>() where T : Component, new() {
		GameObject g = Obj(typeof(T).Name, 0, -200, 0, null);
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<PlatformerCharacter2D>();
		g.AddComponent<T>();
	}
}
