// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and scripts. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y)) return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return o == null ? IsNull(this) : ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Unity delays destruction until after the current Update loop, but here a component is
		/// flagged and dropped from its object at once, so it compares equal to null straight away.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject) Engine.DestroyObject((GameObject)obj);
			else if (!IsNull(obj)) { obj.destroyed = true; if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj); }
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject;
			// Unity's Instantiate copies any Object, components included, while this stub accepts
			// only game objects and throws otherwise.
			if (source == null) throw new ArgumentException("Instantiate: only game objects are copied here");
			GameObject copy = Engine.Copy(source, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool isPrefab;
		string objectTag = "Untagged";

		internal GameObject(string name, bool inScene = true)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			isPrefab = !inScene;
			if (inScene) Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return objectTag; } set { objectTag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		internal bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			return GetComponentsInChildren(type).FirstOrDefault();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			if (activeInHierarchy) found.AddRange(components.Where(c => type.IsInstanceOfType(c)));
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && activeInHierarchy) Engine.WakePending();
		}

		// the host adds components; Awake runs once the object is active (after the whole scene is built while loading)
		internal Component AddComponent(Type type, Action<Component> init = null)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (init != null) init(c);
			if (c is MonoBehaviour) Engine.QueueAwake((MonoBehaviour)c);
			return c;
		}

		public static GameObject Find(string name)
		{
			// Unity's GameObject.Find treats a name containing '/' as a path through the
			// hierarchy, but here the whole string must equal one object's name.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public override string name { get { return owner.name; } set { owner.name = value; } }
		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		public GUIText guiText { get { return owner.guiText; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public void SendMessage(string methodName) { Engine.SendMessage(owner, methodName, null); }

		internal Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeTime;
		internal int resumeFrame;
		internal Coroutine waitFor;
		internal bool done;
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		Vector3 scale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : Quaternion.Mul(parentTransform.rotation, localRotation); }
			set
			{
				Quaternion q = value.Normalized();
				if (parentTransform != null) { Quaternion p = parentTransform.rotation; q = Quaternion.Mul(new Quaternion(-p.x, -p.y, -p.z, p.w), q); }
				localRotation = q;
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		public Vector3 up
		{
			get { return Quaternion.Rotate(rotation, Vector3.up); }
			set
			{
				Vector3 to = value.normalized;
				Vector3 axis = new Vector3(to.z, 0, -to.x); // up x to
				rotation = new Quaternion(axis.x, axis.y, axis.z, 1 + to.y).Normalized();
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// As in Unity, world position and rotation are kept across a change of parent, but
				// unlike Unity the local scale is left unchanged rather than adjusted to keep the
				// world scale.
				Vector3 p = position; Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
			}
		}

		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string name)
		{
			int slash = name.IndexOf('/');
			Transform child = children.FirstOrDefault(c => c.name == (slash < 0 ? name : name.Substring(0, slash)));
			return child == null || slash < 0 ? child : child.Find(name.Substring(slash + 1));
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 local = Vector3.Add(localPosition, Quaternion.Rotate(localRotation, Vector3.Scale(scale, position)));
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}

		internal Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 p = (parentTransform == null ? world : parentTransform.InverseTransformPoint(world)) - localPosition;
			p = Quaternion.Rotate(new Quaternion(-localRotation.x, -localRotation.y, -localRotation.z, localRotation.w), p);
			return new Vector3(p.x / scale.x, p.y / scale.y, p.z / scale.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = Quaternion.Mul(rotation, Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle)));
		}

		public void LookAt(Transform target)
		{
			Vector3 f = (target.position - position).normalized;
			double yaw = Math.Atan2(f.x, f.z) * 180 / Math.PI, pitch = -Math.Asin(f.y) * 180 / Math.PI;
			rotation = Quaternion.Euler(new Vector3((float)pitch, (float)yaw, 0));
		}
	}
}
