// Stand-in for the Unity 4.x engine's components (UnityEngine): transform, camera and ray casts,
// colliders, renderer, 2D body, animator, animation and audio. Not the engine: nothing is drawn, heard
// or simulated; each keeps the state the scripts set and read, so that they run.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		/// <summary>The offset from the parent; children are placed by offset only.</summary>
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>Moves along this transform's own axes.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	/// <summary>An orthographic camera, one screen pixel a world unit, centred on its position.</summary>
	public class Camera : Behaviour {
		public static Camera main {
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}
		public Ray ScreenPointToRay(Vector3 screenPoint) {
			Vector3 offset = new Vector3(screenPoint.x - Screen.width / 2f, screenPoint.y - Screen.height / 2f, 0);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
		}
	}

	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider : Component {
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Component {
	}

	public static class Physics {
		/// <summary>The nearest enabled collider of an active object that the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Object.FindObjectsOfType<Collider>().Where(c => c.enabled)) {
				float near = 0, far = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				Vector3 p = c.transform.position;
				float[] lo = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 }, hi = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
				for (int i = 0; i < 3 && near <= far; i++) {
					if (d[i] == 0) { if (o[i] < lo[i] || o[i] > hi[i]) near = float.PositiveInfinity; continue; }
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}
	}

	public class Material {
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material sharedMaterial = new Material();
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		/// <summary>Pushes a body of mass 1 for one physics step of 0.02 s.</summary>
		public void AddForce(Vector2 force) { velocity = velocity + force * 0.02f; }
	}

	public class Animator : Behaviour {
		/// <summary>The parameters the scripts have set, by name.</summary>
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
	}

	public class Animation : Behaviour {
		/// <summary>The clip last played.</summary>
		public string playing;
		public bool Play(string animation) { playing = animation; return true; }
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;
		public float time;
		public void Play() { isPlaying = true; time = 0; }

		/// <summary>Plays the clip from a new object at that point, as the engine does.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			GameObject g = new GameObject("One shot audio");
			g.transform.position = position;
			AudioSource source = g.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
		}
	}
}
