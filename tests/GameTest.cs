using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine is static state: one test at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {
	protected const float Frame = 1 / 30f;

	protected GameTest() {
		Engine.Reset();
		Engine.sceneLoader = Scenes.Fill;
		LivesManager.lives = 3;
	}

	/// <summary>Loads the scene of that build index and runs its first frame.</summary>
	protected static void Load(int level) {
		Application.LoadLevel(level);
		Engine.ApplyLoad();
		Frames(1);
	}

	protected static void Frames(int n) {
		for (int i = 0; i < n; i++) Engine.Step(Frame);
	}

	protected static GameObject Named(string name) {
		return GameObject.Find(name);
	}

	protected static Vector3 At(string name) {
		return Named(name).transform.position;
	}

	protected static void Send(string name, string message, object arg = null) {
		Named(name).SendMessage(message, arg);
	}

	/// <summary>The player enters (or leaves) the named object's trigger.</summary>
	protected static void Touch(string name, string message = "OnTriggerEnter2D") {
		Send("Player", message, Named(name).GetComponent<Collider2D>());
	}

	protected static GM PlayerGM() {
		return Named("Player").GetComponent<GM>();
	}

	protected static bool Sounding(string clip) {
		return Object.FindObjectsOfType<AudioSource>().Any(a => a.isPlaying && a.clip != null && a.clip.name == clip);
	}
}
