// Stand-in for the Unity engine (UnityEngine): camera, raycast, rigidbody, colliders, renderers, animation, audio
// and the asset types. No physics solver, no renderer, no sound: they hold their values, and play() prints. Not the real engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public sealed class Texture2D : Texture { }
	public sealed class Font : Object { }
	/// <summary>
	/// Every clip lasts one second unless this internal length is changed; the real engine takes
	/// the length from the audio data.
	/// </summary>
	public sealed class AudioClip : Object { internal float length = 1f; }
	public sealed class AnimationClip : Object { }

	public class Material : Object
	{
		Color materialColor = Color.white;
		public Color color { get { return materialColor; } set { materialColor = value; } }
	}

	public sealed class Camera : Behaviour
	{
		const float HalfFieldOfView = 30f;
		Color background = Color.black;

		public static Camera main
		{
			get
			{
				foreach (var o in Engine.objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null && o.GetComponent<Camera>().enabled) return o.GetComponent<Camera>();
				return null;
			}
		}

		public Color backgroundColor { get { return background; } set { background = value; } }

		static float Slope { get { return (float)Math.Tan(HalfFieldOfView * Math.PI / 180); } }

		// a pinhole camera at its transform, looking along its forward axis; the point has the engine's bottom-left origin
		public Ray ScreenPointToRay(Vector3 position)
		{
			float half = Screen.height / 2f;
			var local = new Vector3((position.x - Screen.width / 2f) / half * Slope, (position.y - half) / half * Slope, 1);
			return new Ray { origin = transform.position, direction = Quaternion.Rotate(transform.rotation, local).normalized };
		}

		// where a world point shows on the screen, top-left origin (for the host's clicks on objects)
		internal bool WorldToGuiPoint(Vector3 world, out float x, out float y)
		{
			Quaternion r = transform.rotation;
			Vector3 p = Quaternion.Rotate(new Quaternion(-r.x, -r.y, -r.z, r.w), world - transform.position);
			float half = Screen.height / 2f;
			x = Screen.width / 2f + p.x / p.z / Slope * half;
			y = half - p.y / p.z / Slope * half;
			return p.z > 0;
		}
	}

	public sealed class Physics
	{
		// the nearest object with an enabled collider, or a rigidbody and no disabled collider, whose box (position,
		// localScale) the ray crosses
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (var o in Engine.objects)
			{
				// The box comes from position and localScale rather than a collider's shape. An
				// object with a rigidbody and no collider is also hit, unlike Unity, where
				// raycasts hit colliders only.
				if (!o.activeInHierarchy || (o.collider == null ? o.rigidbody == null : !o.collider.enabled)) continue;
				float t;
				if (Crosses(ray, o.transform.position, o.transform.localScale, out t) && t < best)
				{
					best = t;
					hitInfo.hitObject = o;
					hitInfo.point = Vector3.Add(ray.origin, ray.direction * t);
				}
			}
			return hitInfo.hitObject != null;
		}

		static bool Crosses(Ray ray, Vector3 center, Vector3 size, out float hit)
		{
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { center.x, center.y, center.z }, s = { Math.Abs(size.x) / 2, Math.Abs(size.y) / 2, Math.Abs(size.z) / 2 };
			hit = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-7f) { if (o[i] < c[i] - s[i] || o[i] > c[i] + s[i]) return false; continue; }
				float t1 = (c[i] - s[i] - o[i]) / d[i], t2 = (c[i] + s[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			hit = near;
			return true;
		}
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeAll = 126,
	}

	public sealed class Rigidbody : Component
	{
		Vector3 linear, angular;
		public Vector3 velocity { get { return linear; } set { linear = value; } }
		public Vector3 angularVelocity { get { return angular; } set { angular = value; } }
		public bool useGravity { get; set; } = true;
		public bool freezeRotation { get; set; }
		public float maxAngularVelocity { get; set; } = 7;
		public RigidbodyConstraints constraints { get; set; }

		/// <summary>
		/// Force is added as force times deltaTime with no mass, unlike Unity's default force mode,
		/// which divides by the body's mass.
		/// </summary>
		public void AddForce(Vector3 force) { linear = Vector3.Add(linear, force * Time.deltaTime); }
		public void AddTorque(Vector3 torque) { angular = Vector3.Add(angular, torque * Time.deltaTime); }

		// one fixed step: gravity, then the position follows the velocity (frozen axes stay)
		internal void Step(float dt)
		{
			// No collisions are solved, and angular velocity is stored but never turns the object,
			// unlike Unity's solver.
			if (useGravity) linear.y -= 9.81f * dt;
			int frozen = (int)constraints;
			Vector3 p = transform.position;
			if ((frozen & 2) == 0) p.x += linear.x * dt;
			if ((frozen & 4) == 0) p.y += linear.y * dt;
			if ((frozen & 8) == 0) p.z += linear.z * dt;
			transform.position = p;
		}
	}

	public class Collider : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class Collision
	{
		readonly GameObject other;
		internal Collision(GameObject other) { this.other = other; }
		public Transform transform { get { return other.transform; } }
		public GameObject gameObject { get { return other; } }
	}

	public class Renderer : Component
	{
		bool isEnabled = true;
		Material own;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public Material material { get { return own ?? (own = new Material { name = name }); } set { own = value; } }
	}

	public class MeshRenderer : Renderer { }
	public sealed class Light : Behaviour { }
	public class ParticleSystem : Component { }

	public sealed class TextMesh : Component
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
	}

	public sealed class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public Material material { get; set; } = new Material();
		public int fontSize { get; set; }
	}

	public sealed class AudioSource : Behaviour
	{
		bool playing;
		float startedAt;
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public AudioClip clip { get; set; }
		public bool isPlaying { get { return playing && (loop || clip == null || Engine.time - startedAt < clip.length / Math.Abs(pitch == 0 ? 1 : pitch)); } }

		public void Play()
		{
			playing = true;
			startedAt = Engine.time;
			// Nothing is heard; playing prints a line, and isPlaying counts clip length divided by
			// pitch from the start time.
			Engine.Print(string.Format(CultureInfo.InvariantCulture, "sound: {0} {1} volume {2:0.##} pitch {3:0.##}{4}", name, clip == null ? "-" : clip.name, volume, pitch, loop ? " loop" : ""));
		}

		public void Stop() { playing = false; }
	}

	public sealed class AnimationState
	{
		internal string name;
		internal bool playing, loop;
		internal readonly List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
		float clipLength = 1f;

		public float speed { get; set; } = 1;
		public float time { get; set; }
		public float length { get { return clipLength; } internal set { clipLength = value; } }
		public int layer { get; set; }
	}

	// clips by name; a playing clip advances by speed x deltaTime and sends the animation events that it passes
	public sealed class Animation : Behaviour
	{
		internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal string defaultClip;
		internal bool playAutomatically, autoPlayed;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool Play() { return defaultClip != null && Play(defaultClip); }

		public bool Play(string animation)
		{
			// An unknown clip name creates an empty state, so this returns true where Unity
			// returns false for a clip it does not have.
			AnimationState s = this[animation];
			foreach (var other in states.Values)
				if (other != s && other.layer == s.layer && other.playing) { other.playing = false; other.time = 0; }
			if (!s.playing) Engine.Print("animation: " + name + " " + animation + (s.speed < 0 ? " reverse" : ""));
			s.playing = true;
			return true;
		}

		public void Stop() { foreach (var s in states.Values) { s.playing = false; s.time = 0; } }
		public void Stop(string name) { AnimationState s = this[name]; s.playing = false; s.time = 0; }

		internal void Advance(float dt)
		{
			foreach (var s in states.Values.Where(x => x.playing).ToList())
			{
				float from = s.time, to = from + s.speed * dt;
				bool ended = !s.loop && (s.speed >= 0 ? to >= s.length : to <= 0);
				if (ended) to = s.speed >= 0 ? s.length : 0;
				var passed = s.events.Where(e => s.speed >= 0 ? (e.Key > from || (from == 0 && e.Key == 0)) && e.Key <= to : e.Key < from && e.Key >= to).ToList();
				if (s.loop && s.length > 0 && (to > s.length || to < 0))
				{
					float wrapped = ((to % s.length) + s.length) % s.length;
					passed.AddRange(s.events.Where(e => s.speed >= 0 ? e.Key <= wrapped : e.Key >= wrapped));
					to = wrapped;
				}
				s.time = to;
				if (ended) { s.playing = false; s.time = 0; }
				foreach (var e in passed) Engine.SendMessage(gameObject, e.Value, null);
			}
		}
	}
}
