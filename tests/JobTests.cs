/*
 * Drives each game scene through the GameTest helpers and checks what each job of the game shows:
 * marker tracking, menus, model touches, scene buttons, player controls, pickups, the vote, the
 * level checker, traps, enemies, backgrounds, cameras and sounds. A test loads a scene by build
 * index, which also runs one frame, and then sends messages or trigger contacts without stepping
 * time. Where timing matters it steps whole frames of 1/30 s. Numbers such as distances and frame
 * counts are the values the scenes give, so changing a speed or a delay in a scene means changing
 * its assertion here.
 */
using UnityEngine;
using Xunit;

// One test for each job of the game, in the order of the list of jobs.
public class JobTests : GameTest {
	/// <summary>
	/// Names of the models under the image target, in the order of the menus and helps below; the
	/// touch test relies on this order.
	/// </summary>
	static readonly string[] models = { "Evo", "Samuel", "Tuto", "Juan", "Fernando" };

	[Fact]
	public void Marker_status_shows_or_hides_the_models() {
		Load(0);
		TrackableBehaviour target = Named("ImageTarget").GetComponent<TrackableBehaviour>();
		// The list mixes lost and found states, including NOT_FOUND after TRACKED, so both hiding
		// and showing again are checked.
		foreach (TrackableBehaviour.Status status in new[] { TrackableBehaviour.Status.NOT_FOUND, TrackableBehaviour.Status.DETECTED,
			TrackableBehaviour.Status.UNKNOWN, TrackableBehaviour.Status.TRACKED, TrackableBehaviour.Status.NOT_FOUND, TrackableBehaviour.Status.EXTENDED_TRACKED }) {
			target.Report(status);
			// Uses the enum order: DETECTED, TRACKED and EXTENDED_TRACKED count as found, while
			// UNKNOWN and NOT_FOUND hide everything.
			bool found = status >= TrackableBehaviour.Status.DETECTED;
			// Inactive children are included, so a disabled child that stays shown would also
			// fail.
			Assert.All(target.GetComponentsInChildren<Renderer>(true), r => Assert.Equal(found, r.enabled));
			Assert.All(target.GetComponentsInChildren<Collider>(true), c => Assert.Equal(found, c.enabled));
		}
	}

	[Fact]
	public void Menus_start_hidden_and_show_with_their_model_posing() {
		Load(0);
		string[] menus = { "btn_1_MuyFacil", "btn_2_Facil", "btn_3_Normal", "btn_4_Dificil", "btn_5_Impos" };
		string[] shows = { "SetVisibleVEasy", "SetVisibleEasy", "SetVisibleNormal", "SetVisibleHard", "SetVisibleImpos" };
		// Index 3, the Hard menu, has no model posing, so every model must have no animation
		// playing for it.
		string[] posing = { "Evo", "Samuel", "Tuto", null, "Juan" };
		for (int i = 0; i < 5; i++) {
			// Hidden menus sit off screen at x -1209; showing one moves it to -9.
			Assert.Equal(-1209, Named(menus[i]).transform.localPosition.x);
			Send("Menus", shows[i], true);
			Assert.Equal(-9, Named(menus[i]).transform.localPosition.x);
			foreach (string m in models) Assert.Equal(m == posing[i] ? "Foto" : null, Named(m).animation.playing);
			Send("Menus", shows[i], false);
			Assert.Equal(-1209, Named(menus[i]).transform.localPosition.x);
			// Clears the recorded animation so that one menu's pose can't carry over into the next
			// check.
			foreach (string m in models) Named(m).animation.playing = null;
		}
	}

	[Fact]
	public void A_touch_or_click_on_a_model_opens_its_help() {
		// The order follows the models, not the menus: Juan opens ImposHelp and Fernando opens
		// HardHelp.
		string[] helps = { "VeryEasyHelp", "EasyHelp", "NormalHelp", "ImposHelp", "HardHelp" };
		for (int i = 0; i < 5; i++) {
			Load(0);
			// Every Click script reacts to any Part collider; only this model's runs here.
			foreach (string m in models) Named(m).GetComponent<MonoBehaviour>().enabled = m == models[i];
			// Touch x is 100 + 150 * i, giving 100, 250, 400, 550 and 700 at y 240, one point per
			// model from left to right.
			Input.touches = new[] { new Touch { position = new Vector2(400 - 300 + 150 * i, 240) } };
			Frames(1);
			// Clearing the touches keeps the touch from being read again in later frames.
			Input.touches = new Touch[0];
			Assert.Equal(helps[i], Application.loadedLevelName);

			// Reloads so that the mouse path starts from the same scene as the touch path.
			Load(0);
			Send(models[i], "OnMouseDown");
			Frames(1);
			Assert.Equal(helps[i], Application.loadedLevelName);
		}
	}

	[Fact]
	public void Screen_buttons_load_their_scenes() {
		// Each row holds the build index to load, the button to click and the scene name expected
		// after one frame.
		string[,] buttons = {
			{ "0", "PressBtnVeryEasy", "VeryEasy" }, { "0", "PressBtnEasy", "Easy" }, { "0", "PressBtnNormal", "Normal" },
			{ "0", "PressBtnHard", "Hard" }, { "0", "PressBtnImpos", "Impos" },
			{ "0", "PressBtnVeryEasyHelp", "VeryEasyHelp" }, { "0", "PressBtnEasyHelp", "EasyHelp" }, { "0", "PressBtnNormalHelp", "NormalHelp" },
			{ "0", "PressBtnHardHelp", "HardHelp" }, { "0", "PressBtnImposHelp", "ImposHelp" },
			{ "7", "PressBtnEasy", "Easy" }, { "12", "PressBtnHome", "LevelSelect" } };
		for (int i = 0; i < buttons.GetLength(0); i++) {
			Load(int.Parse(buttons[i, 0]));
			Send(buttons[i, 1], "OnClick");
			Frames(1);
			Assert.Equal(buttons[i, 2], Application.loadedLevelName);
		}
	}

	[Fact]
	public void Joystick_moves_and_faces_the_player_and_the_button_jumps_once_until_ground() {
		Load(2);
		EasyJoystick joystick = Named("JoyMove").GetComponent<EasyJoystick>();
		Animator anim = Named("Player").GetComponent<Animator>();
		joystick.Move(new Vector2(1, 0));
		// One joystick move to the right shifts the player 2 units, from -200 to -198; the move
		// back to the left returns it to -200.
		Assert.Equal(-198, At("Player").x, 3);
		// The animator's Speed reads 1/3 for a full joystick push.
		Assert.Equal(1 / 3f, (float)anim.parameters["Speed"], 3);
		// The Graphics child faces by the sign of its x scale: 1 for right, -1 for left.
		Assert.Equal(1, Named("Graphics").transform.localScale.x);
		joystick.Move(new Vector2(-1, 0));
		Assert.Equal(-200, At("Player").x, 3);
		Assert.Equal(-1, Named("Graphics").transform.localScale.x);
		joystick.Release();
		Assert.Equal(0f, anim.parameters["Speed"]);

		EasyButton jump = Named("JoyJump").GetComponent<EasyButton>();
		Rigidbody2D body = Named("Player").GetComponent<Rigidbody2D>();
		jump.Press();
		// The first press sets an upward speed of 74.
		Assert.Equal(74, body.velocity.y, 3);
		jump.Press();
		// A second press in the air changes nothing.
		Assert.Equal(74, body.velocity.y, 3);
		Touch("Ground");
		jump.Press();
		// After the ground is touched, a press adds another 74 to the speed that is still there,
		// giving 148.
		Assert.Equal(148, body.velocity.y, 3);
	}

	[Fact]
	public void Left_and_right_buttons_move_their_character() {
		Load(1);
		Send("BtnLeft", "OnClick");
		Send("BtnRight", "OnClick");
		Assert.Equal(-10, Named("BtnLeft").GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(10, Named("BtnRight").GetComponent<Rigidbody2D>().velocity.x);
	}

	[Fact]
	public void Bills_score_sound_and_go_and_400_points_give_the_GM_its_points() {
		Load(2);
		// On load a bill is spawned at the BillSpawn point.
		Assert.Equal(At("BillSpawn"), At("Bill(Clone)"));
		Touch("Pickup10");
		Assert.True(Named("Player").GetComponent<AudioSource>().isPlaying);
		Assert.Null(Named("Pickup10"));
		// The pickup alone must not yet grant the GM its points.
		Assert.False(PlayerGM().points);
		Touch("Bill(Clone)");
		Assert.Null(Named("Bill(Clone)"));
		Assert.True(PlayerGM().points);
	}

	[Fact]
	public void The_vote_shows_plays_and_goes() {
		Load(3);
		Assert.False(Named("VoteTuto").GetComponent<Renderer>().enabled);
		Touch("MASVote");
		Assert.True(Named("VoteTuto").GetComponent<Renderer>().enabled);
		Assert.True(PlayerGM().vote);
		Assert.True(Sounding("pickup"));
		Assert.Null(Named("MASVote"));
	}

	[Fact]
	public void With_vote_and_points_the_Checker_wins_the_level() {
		Load(2);
		Touch("Pickup10");
		Touch("Bill(Clone)");
		Touch("MASVote");
		Touch("Checker");
		// The win banner moves to x 1877.309 as soon as the checker is touched.
		Assert.Equal(1877.309f, Named("ChatWin").transform.localPosition.x);
		// The load frame plus 149 more frames is still too early; the scene changes on the next
		// frame.
		Frames(149);
		Assert.Equal("Easy", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("EasyCompleted", Application.loadedLevelName);
	}

	[Fact]
	public void A_trap_costs_a_life_and_the_last_one_fails_the_level() {
		Load(2);
		Touch("1KTrap");
		Frames(1);
		Assert.Equal(2, LivesManager.lives);
		// A life lost with lives left keeps the same scene loaded.
		Assert.Equal("Easy", Application.loadedLevelName);
		Assert.NotNull(Named("Vida1"));
		// The first life icon goes one frame after the count drops.
		Frames(1);
		Assert.Null(Named("Vida1"));
		Assert.NotNull(Named("Vida2"));

		Touch("1KTrap");
		Frames(2);
		Assert.Equal(1, LivesManager.lives);
		Assert.Null(Named("Vida1"));
		Assert.Null(Named("Vida2"));
		Assert.NotNull(Named("Vida3"));

		Touch("1KTrap");
		// Losing the last life loads EasyFailed and sets lives back to 3 for the next attempt.
		Frames(1);
		Assert.Equal("EasyFailed", Application.loadedLevelName);
		Assert.Equal(3, LivesManager.lives);
	}

	[Fact]
	public void Level_objects_react_to_the_player() {
		Load(1);
		Touch("TriggerTrap");
		// The trap drops a rock 100 units above the player.
		Assert.Equal(At("Player") + new Vector3(0, 100, 0), At("Rock(Clone)"));
		Touch("Destroy");
		Assert.Null(Named("Destroy"));
		Touch("MoveTile");
		Assert.Equal(30, Named("MoveTile").GetComponent<Rigidbody2D>().velocity.x);
		Named("Player").GetComponent<Rigidbody2D>().velocity = new Vector2(5, -20);
		Touch("Bumper");
		// The bumper replaces both speed components, so the earlier (5, -20) leaves nothing
		// behind.
		Assert.Equal(new Vector2(0, 100), Named("Player").GetComponent<Rigidbody2D>().velocity);

		// With the player at x 40, the WayPoint stays at -200 for 13 frames and is at 40 two
		// frames later.
		Named("Player").transform.position = new Vector3(40, 0, 0);
		Frames(13);
		Assert.Equal(-200, At("WayPoint").x);
		Frames(2);
		Assert.Equal(40, At("WayPoint").x);
	}

	[Fact]
	public void Enemies_act_per_level() {
		Load(1);
		Frames(29);
		// The enemy starts at 500 and runs 31.5 units left during the load frame plus 29 more.
		Assert.Equal(500 - 31.5f, At("Enemy").x, 2);
		Assert.Equal(true, Named("Enemy").GetComponent<Animator>().parameters["Detect"]);
		// Exactly one audio source in the scene holds the enemy's Running clip.
		Assert.Single(Object.FindObjectsOfType<AudioSource>(), a => a.clip == Named("Enemy").GetComponent<FollowPlayer>().Running);
		Named("Enemy").transform.position = new Vector3(500, 8, 0);
		Frames(1);
		Assert.Null(Named("Enemy"));

		Load(2);
		Frames(29);
		Assert.Equal(500 - 31.5f, At("Enemy").x, 2);
		Assert.Equal(true, Named("Enemy").GetComponent<Animator>().parameters["Detect"]);
		Assert.True(Named("Enemy").GetComponent<AudioSource>().isPlaying);
		Named("Enemy").GetComponent<AudioSource>().time = 0.5f;
		Frames(1);
		// A sound that is already playing is not restarted, so its time stays at 0.5.
		Assert.Equal(0.5f, Named("Enemy").GetComponent<AudioSource>().time);
		Named("Enemy").transform.position = new Vector3(1330, 200, 0);
		Frames(1);
		Assert.Null(Named("Enemy"));

		Load(3);
		Frames(29);
		// On Normal the enemy moves right by the same 31.5 units.
		Assert.Equal(400 + 31.5f, At("Enemy").x, 2);

		Load(4);
		Frames(30);
		Assert.Equal(-600, At("Enemy").x);
		Named("Player").transform.position = new Vector3(-300, 0, 0);
		Frames(30);
		// On Hard the enemy waits at -600 until the player comes near, then moves toward it.
		Assert.True(At("Enemy").x > -600);

		Load(5);
		Frames(30);
		Assert.Equal(500, At("Enemy").x);
		Named("Player").transform.position = new Vector3(-95, 0, 0);
		Frames(30);
		// On Impos the enemy waits at 500 and then covers 47.25 units in 30 frames, 1.5 times the
		// Easy distance.
		Assert.Equal(500 - 47.25f, At("Enemy").x, 2);
		Named("Player").transform.position = Named("WayPoint").transform.position = new Vector3(3000, 0, 0);
		Named("Enemy").transform.position = new Vector3(2634, 0, 0);
		Frames(1);
		Assert.Null(Named("Enemy"));
	}

	[Fact]
	public void Blocker_follows_on_rightward_input_and_drops_fall_past_their_x() {
		Load(4);
		Frames(10);
		Assert.Equal(-400, At("Blocker").x);
		// A rightward horizontal axis makes the blocker follow, 30 units over 30 frames.
		Input.axes["Horizontal"] = 1;
		Frames(30);
		Assert.Equal(-370, At("Blocker").x, 2);
		Named("Player").transform.position = new Vector3(1170, 0, 0);
		Frames(30);
		// Past its x, the player drop falls to y 100; on Hard the final drop stays at 300, while
		// on Impos it falls to 0.
		Assert.Equal(100, At("DropPlayer").y, 1);
		Assert.Equal(300, At("DropFinal").y);

		Load(5);
		Named("Player").transform.position = new Vector3(2344, 0, 0);
		Frames(30);
		Assert.Equal(100, At("DropPlayer").y, 1);
		Assert.Equal(0, At("DropFinal").y, 1);
	}

	[Fact]
	public void Backgrounds_follow_the_camera() {
		Load(1);
		Named("Camera").transform.position = new Vector3(100, 0, -10);
		Frames(1);
		// With the camera at x 100, the background texture offset is 5, one twentieth of the
		// camera's x.
		Assert.Equal(5, Named("Background").GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x, 3);
		// The layer moves at -200 units a second, so one frame gives -200/30.
		Assert.Equal(-200 * Frame, At("Layer").x, 3);
	}

	[Fact]
	public void Cameras_switch_and_the_AR_surface_gets_the_screen_size_a_second_later() {
		Load(0);
		// The menu scene has no game camera.
		Assert.False(Named("GameCamera") != null);
		SurfaceUtilities.OnSurfaceChanged(0, 0);
		// The surface gets the screen size of 800 by 480 only on the 30th frame after load, one
		// second at 30 frames a second.
		Frames(29);
		Assert.Equal(0, SurfaceUtilities.width);
		Frames(1);
		Assert.Equal(800, SurfaceUtilities.width);
		Assert.Equal(480, SurfaceUtilities.height);
	}

	[Fact]
	public void Sounds_play_on_call() {
		Load(0);
		foreach (string s in new[] { "AudioPlayInicio", "AudioPlayMrPanza", "AudioPlayPickUp", "AudioPlayTutoMuere" }) {
			// Each listed object starts its sound when it receives playA.
			Send(s, "playA");
			Assert.True(Named(s).GetComponent<AudioSource>().isPlaying);
		}
	}
}
