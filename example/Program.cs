// The start: does the engine's and the player's part. It fills each scene (Scenes), starts at
// LevelSelect and reads one command a line from standard input; what happens is computed by the
// scripts in src/. It prints every Debug.Log line and a line for each scene that loads.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Float and vector concatenations in Show and the scene lines then use a dot as the decimal
// separator, as Number expects.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Engine.sceneLoader = level => {
	Console.WriteLine("scene " + Application.loadedLevelName + " (" + level + ")");
	Scenes.Fill(level);
};
// LoadLevel only marks the scene pending; ApplyLoad fills LevelSelect now, so commands reach its
// objects before any frame runs.
Application.LoadLevel("LevelSelect");
Engine.ApplyLoad();

string line;
while ((line = Console.ReadLine()) != null) {
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Blank lines and lines starting with # are skipped without being echoed.
	if (w.Length == 0 || w[0].StartsWith("#")) continue;
	Console.WriteLine("> " + line.Trim());
	// A missing word, bad number or unknown name throws here and is reported before the next line;
	// a script's exception inside SendMessage or a frame is logged by Engine.Run instead.
	try {
		Run(w);
	} catch (Exception e) {
		Console.WriteLine("bad command (" + e.Message + "): " + line.Trim());
	}
}

static void Run(string[] w) {
	switch (w[0]) {
	case "frames":
		// Each frame is 1/30 s, so frames 30 advances game time about one second; zero or a
		// negative count runs none.
		for (int i = int.Parse(w[1]); i > 0; i--) Engine.Step(1 / 30f);
		break;
	case "marker":
		Named("ImageTarget").GetComponent<TrackableBehaviour>().Report(Enum.Parse<TrackableBehaviour.Status>(w[1]));
		break;
	case "touch":
		// The touch stays until untouch, so every later frame sees it; on the 800×480 screen,
		// (400, 240) is the camera's centre.
		Input.touches = new[] { new Touch { position = new Vector2(Number(w[1]), Number(w[2])) } };
		break;
	case "untouch":
		Input.touches = new Touch[0];
		break;
	case "send":
		object arg = null;
		// A fourth word true or false goes as a bool, any other as that object's Collider2D (null
		// if it has none); with three words no argument is passed.
		if (w.Length > 3) arg = w[3] == "true" || w[3] == "false" ? (object)bool.Parse(w[3]) : Named(w[3]).GetComponent<Collider2D>();
		Named(w[1]).SendMessage(w[2], arg);
		break;
	case "joy":
		Named("JoyMove").GetComponent<EasyJoystick>().Move(new Vector2(Number(w[1]), Number(w[2])));
		break;
	case "joyend":
		Named("JoyMove").GetComponent<EasyJoystick>().Release();
		break;
	case "press":
		Named(w[1]).GetComponent<EasyButton>().Press();
		break;
	case "axis":
		Input.axes[w[1]] = Number(w[2]);
		break;
	case "move":
		Transform t = Named(w[1]).transform;
		t.position = new Vector3(Number(w[2]), Number(w[3]), t.position.z);
		break;
	case "show":
		Console.WriteLine(Show(Named(w[1])));
		break;
	default:
		Console.WriteLine("unknown command: " + w[0]);
		break;
	}
}

static float Number(string s) {
	return float.Parse(s, CultureInfo.InvariantCulture);
}

// Engine.Find, unlike GameObject.Find, also returns inactive objects.
static GameObject Named(string name) {
	GameObject g = Engine.Find(name);
	if (g == null) throw new Exception("no object named " + name);
	return g;
}

// What a player would see of an object.
static string Show(GameObject g) {
	string s = g.name + ": position " + g.transform.position + " local " + g.transform.localPosition
		+ " scale x " + g.transform.localScale.x + " active " + g.activeSelf;
	Renderer r = g.GetComponent<Renderer>();
	if (r != null) s += " renderer " + (r.enabled ? "on" : "off");
	if (r != null && r.sharedMaterial.GetTextureOffset("_MainTex").x != 0) s += " offset " + r.sharedMaterial.GetTextureOffset("_MainTex");
	// Includes the colliders of inactive descendants, each under its own object's name.
	foreach (Collider c in g.GetComponentsInChildren<Collider>(true)) s += " collider " + c.name + " " + (c.enabled ? "on" : "off");
	Rigidbody2D body = g.GetComponent<Rigidbody2D>();
	if (body != null) s += " velocity " + body.velocity;
	Animator anim = g.GetComponent<Animator>();
	if (anim != null) s += " animator" + string.Concat(anim.parameters.Select(p => " " + p.Key + "=" + p.Value));
	Animation animation = g.GetComponent<Animation>();
	if (animation != null) s += " animation " + (animation.playing ?? "none");
	AudioSource audio = g.GetComponent<AudioSource>();
	if (audio != null) s += " sound " + (audio.clip != null ? audio.clip.name : "none") + (audio.isPlaying ? " playing" : " stopped");
	return s;
}
