// Stand-in for the Unity engine (UnityEngine): the player loop that the engine runs - scene objects, Awake/Start,
// FixedUpdate, Update, animations, coroutines, OnGUI, messages and scene loading. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static TextWriter Output = Console.Out;
		internal static int frameCount;
		internal static float time;
		internal static bool quit;
		internal static List<string> buildList = new List<string>();
		internal static int loadedLevel;
		internal static Action<string> SceneBuilder;
		internal static object pendingLoad;

		static bool loading;
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly HashSet<string> reported = new HashSet<string>();
		static GameObject mouseTarget;

		internal static void Print(string line) { Output.WriteLine(line); }

		// a fresh engine: no objects, time 0, nothing pending (the host and the tests start here)
		internal static void Reset()
		{
			foreach (var o in objects.ToList()) DestroyObject(o);
			coroutines.Clear(); pendingAwake.Clear(); reported.Clear();
			frameCount = 0; time = 0; quit = false; pendingLoad = null; mouseTarget = null;
			Input.EndFrame();
		}

		internal static void QueueAwake(MonoBehaviour b)
		{
			if (loading || !b.gameObject.activeInHierarchy) pendingAwake.Add(b);
			else Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (b.awoken || b.destroyed) return;
			b.awoken = true;
			Call(b, "Main", null, false); // a UnityScript class's code outside functions, when it loads
			Call(b, "Awake", null, false);
		}

		internal static void WakePending()
		{
			if (loading) return;
			foreach (var b in pendingAwake.ToList())
				if (b.gameObject.activeInHierarchy) { pendingAwake.Remove(b); Wake(b); }
		}

		internal static void LoadScene(int index)
		{
			pendingLoad = null;
			foreach (var o in objects.ToList()) DestroyObject(o);
			coroutines.Clear();
			mouseTarget = null;
			loadedLevel = index;
			Print("scene: " + index + " " + buildList[index]);
			loading = true;
			try { SceneBuilder(buildList[index]); }
			finally { loading = false; }
			WakePending();
		}

		internal static void DestroyObject(GameObject o)
		{
			if (o == null) return;
			foreach (Transform child in o.transform.children.ToList()) DestroyObject(child.gameObject);
			o.destroyed = true;
			foreach (var c in o.components) c.destroyed = true;
			objects.Remove(o);
		}

		internal static GameObject Copy(GameObject source, Transform parent)
		{
			var copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.parent = parent;
			foreach (var c in source.components.Skip(1))
			{
				var clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				if (clone is MonoBehaviour) { ((MonoBehaviour)clone).awoken = false; ((MonoBehaviour)clone).started = false; QueueAwake((MonoBehaviour)clone); }
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		static MethodInfo Find(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			methods[key] = found;
			return found;
		}

		// calls a script's method by name, as the engine does; an exception is logged and the frame goes on
		internal static object Call(Component target, string name, object arg, bool withArg)
		{
			MethodInfo m = Find(target.GetType(), name, withArg ? 1 : 0) ?? Find(target.GetType(), name, withArg ? 0 : 1);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(target, name, e.InnerException); return null; }
		}

		static object Convert(object arg, Type type)
		{
			if (arg == null || type.IsInstanceOfType(arg)) return arg ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
			return System.Convert.ChangeType(arg, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		static void Report(Component target, string name, Exception e)
		{
			string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			string text = "error: " + target.GetType().Name + "." + name + " on " + target.name + ": " + e.GetType().Name + ": " + e.Message + " " + where;
			// Identical error texts print only once per Reset, unlike Unity, which logs every
			// occurrence.
			if (reported.Add(text)) Print(text);
		}

		internal static void SendMessage(GameObject target, string name, object arg)
		{
			foreach (var c in target.components.ToList())
				if (c is MonoBehaviour && !c.destroyed)
				{
					var routine = Call(c, name, arg, arg != null) as IEnumerator;
					if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
				}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(co.owner, "coroutine", e); more = false; }
			if (!more) { co.done = true; return; }
			object current = co.routine.Current;
			co.resumeFrame = frameCount + 1;
			co.resumeTime = 0;
			co.waitFor = current as Coroutine;
			if (current is WaitForSeconds) co.resumeTime = time + ((WaitForSeconds)current).seconds - 0.0001f;
			if (current is IEnumerator) co.waitFor = StartCoroutine(co.owner, (IEnumerator)current);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (var o in objects.ToList())
				foreach (var c in o.components.ToList())
				{
					var b = c as MonoBehaviour;
					if (b != null && b.awoken && !b.destroyed && o.activeInHierarchy) yield return b;
				}
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		// one frame of the player loop
		internal static void Frame()
		{
			foreach (var o in objects.ToList())
				if (o.activeInHierarchy && o.animation != null && o.animation.playAutomatically && !o.animation.autoPlayed)
				{
					o.animation.autoPlayed = true;
					o.animation.Play();
				}
			foreach (var b in Live())
				if (Runs(b) && !b.started)
				{
					b.started = true;
					var r = Call(b, "Start", null, false) as IEnumerator;
					if (r != null) StartCoroutine(b, r);
				}
			// FixedUpdate and the rigidbody step run exactly once per frame with deltaTime, unlike
			// Unity, which runs them on a fixed timestep zero or more times per frame.
			foreach (var b in Live()) if (Runs(b) && b.started) Call(b, "FixedUpdate", null, false);
			foreach (var o in objects.ToList())
				if (o.activeInHierarchy && o.rigidbody != null) o.rigidbody.Step(Time.deltaTime);
			MouseEvents();
			foreach (var b in Live()) if (Runs(b) && b.started) Call(b, "Update", null, false);
			foreach (var o in objects.ToList())
				if (o.activeInHierarchy && o.animation != null) o.animation.Advance(Time.deltaTime);
			foreach (var co in coroutines.ToList())
			{
				if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
				if (co.resumeFrame > frameCount || time < co.resumeTime || (co.waitFor != null && !co.waitFor.done)) continue;
				Step(co);
				if (co.done) coroutines.Remove(co);
			}
			GUI.BeginFrame();
			foreach (var b in Live()) if (Runs(b) && b.started) { GUI.BeginCall(); Call(b, "OnGUI", null, false); }
			time += Time.deltaTime;
			frameCount++;
			Input.EndFrame();
			if (pendingLoad != null) LoadScene(pendingLoad is int ? (int)pendingLoad : buildList.IndexOf((string)pendingLoad));
		}

		static void MouseEvents()
		{
			if (Input.mouseDown && Camera.main != null)
			{
				RaycastHit hit;
				mouseTarget = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.hitObject : null;
				if (mouseTarget != null) SendMessage(mouseTarget, "OnMouseDown", null);
			}
			if (Input.mouseUp && mouseTarget != null)
			{
				if (mouseTarget) SendMessage(mouseTarget, "OnMouseUp", null);
				mouseTarget = null;
			}
		}
	}
}
