/*
 * Checks the edge cases behind the jobs: a single death from falling, the checker's miss and win
 * banners, the 400-point threshold, menu calls repeated or made in the hidden state, touches while
 * the marker is lost, the Impos control numbers and the turns and chase memory of enemies. Each
 * test loads a scene, sets state directly and asserts positions, scores or the loaded scene.
 */
using UnityEngine;
using Xunit;

// The rules and branches the jobs rest on.
public class RuleTests : GameTest {
	[Fact]
	public void Falling_to_the_boundary_kills_once() {
		Load(2);
		Named("Player").transform.position = new Vector3(0, -200, 0);
		// One frame below the boundary costs a life and puts the player back at y 0.
		Frames(1);
		Assert.Equal(2, LivesManager.lives);
		Assert.Equal(0, At("Player").y);
		// Further frames cost nothing more, since the player is back above the boundary.
		Frames(2);
		Assert.Equal(2, LivesManager.lives);
	}

	[Fact]
	public void Without_vote_or_points_the_Checker_moves_the_miss_banner() {
		Load(1);
		Touch("MASVote");
		Touch("Checker");
		// With the vote but no points, the miss banner moves to 975.0944 and the win banner stays
		// at 0.
		Assert.Equal(975.0944f, Named("ChatMiss").transform.localPosition.x);
		Assert.Equal(0, Named("ChatWin").transform.localPosition.x);
		Touch("Checker", "OnTriggerExit2D");
		// Leaving the checker moves the miss banner a further 500 units.
		Assert.Equal(1475.094f, Named("ChatMiss").transform.localPosition.x);

		Load(2);
		Touch("Pickup10");
		Touch("Bill(Clone)");
		Touch("Checker");
		// With points but no vote the miss banner moves, and 150 frames later the level has not
		// ended.
		Assert.Equal(1877.309f, Named("ChatMiss").transform.localPosition.x);
		Frames(150);
		Assert.Equal("Easy", Application.loadedLevelName);
	}

	[Fact]
	public void On_Normal_the_win_banner_moves_on_y_and_on_when_leaving() {
		Load(3);
		Named("Player").GetComponent<UpdateScore>().puntuacion(400);
		Touch("MASVote");
		Touch("Checker");
		// On Normal the win banner moves on y instead of x, and leaving adds 500 on y.
		Assert.Equal(794.5366f, Named("ChatWin").transform.localPosition.y);
		Assert.Equal(0, Named("ChatWin").transform.localPosition.x);
		Touch("Checker", "OnTriggerExit2D");
		Assert.Equal(1294.537f, Named("ChatWin").transform.localPosition.y);
		Frames(150);
		Assert.Equal("NormalCompleted", Application.loadedLevelName);
	}

	[Fact]
	public void Points_come_at_400_and_a_VeryEasy_bill_scores_1() {
		Load(1);
		// Starting at 398, the pickup is not enough for the points, but the following bill reaches
		// 400.
		Named("Player").GetComponent<UpdateScore>().puntuacion(398);
		Touch("Pickup10");
		Assert.False(PlayerGM().points);
		Touch("Bill(Clone)");
		Assert.True(PlayerGM().points);
	}

	[Fact]
	public void A_shown_menu_stays_shown_and_a_hidden_one_stays_hidden() {
		Load(0);
		// Hiding a menu that is already hidden leaves it at -1209, and showing it twice leaves it
		// at -9.
		Send("Menus", "SetVisibleEasy", false);
		Assert.Equal(-1209, Named("btn_2_Facil").transform.localPosition.x);
		Send("Menus", "SetVisibleEasy", true);
		Send("Menus", "SetVisibleEasy", true);
		Assert.Equal(-9, Named("btn_2_Facil").transform.localPosition.x);
	}

	[Fact]
	public void A_lost_marker_lets_no_touch_reach_a_model() {
		Load(0);
		Named("ImageTarget").GetComponent<TrackableBehaviour>().Report(TrackableBehaviour.Status.NOT_FOUND);
		// The touch is at x 400, the point that reaches Tuto when the marker is tracked.
		Input.touches = new[] { new Touch { position = new Vector2(400, 240) } };
		Frames(2);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Named("ImageTarget").GetComponent<TrackableBehaviour>().Report(TrackableBehaviour.Status.TRACKED);
		Frames(1);
		// Once the marker is tracked again, the same touch leaves the level select.
		Assert.NotEqual("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void Impos_moves_and_jumps_with_its_own_numbers() {
		Load(5);
		// On Impos one move to the right shifts the player 3 units, and a jump sets the speed to
		// (0.02, 70).
		Named("JoyMove").GetComponent<EasyJoystick>().Move(new Vector2(1, 0));
		Assert.Equal(-197, At("Player").x, 3);
		Named("JoyJump").GetComponent<EasyButton>().Press();
		Assert.Equal(new Vector2(0.02f, 70), Named("Player").GetComponent<Rigidbody2D>().velocity);
	}

	[Fact]
	public void The_Normal_patrol_turns_at_its_ends_and_mirrors() {
		Load(3);
		// At 514.5 the patrol turns to face left and moves left; at 301 it turns back to the
		// right.
		Named("Enemy").transform.position = new Vector3(514.5f, 0, 0);
		Frames(1);
		Assert.Equal(-1, Named("Enemy").transform.localScale.x);
		Frames(1);
		Assert.True(At("Enemy").x < 515);
		Named("Enemy").transform.position = new Vector3(301, 0, 0);
		Frames(1);
		Assert.Equal(1, Named("Enemy").transform.localScale.x);
		Frames(1);
		Assert.True(At("Enemy").x > 301);
	}

	[Fact]
	public void The_Hard_chase_goes_on_once_seen() {
		Load(4);
		// Once the player has been seen at -300, the enemy keeps moving right even after the
		// player goes back to 0.
		Named("Player").transform.position = new Vector3(-300, 0, 0);
		Frames(1);
		Named("Player").transform.position = new Vector3(0, 0, 0);
		Frames(30);
		float x = At("Enemy").x;
		Frames(30);
		Assert.True(At("Enemy").x > x);
	}
}
