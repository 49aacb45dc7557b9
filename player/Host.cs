/*
 * Drives the engine from text commands, one per line. Start resets the engine, installs the build
 * list and BuildScene as the scene builder, and loads a scene. BuildScene then feeds each line of
 * the scene file through Run, the same entry that other commands use. Run splits a line into words
 * and hands them to Do, which creates objects, sets up components by reflection (Add, Set, Value),
 * fakes input and collisions, advances frames and prints state. Object names resolve against the
 * engine's live objects, so a command only sees what an earlier line or scene created. The
 * touching list carries collision pairs across frames so that Frames can send OnCollisionStay
 * before each engine frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

// The engine's part for ROBOX: the build list of scenes, the scene files of player/scenes/ (the objects that the
// scripts look up), the frame loop, input and the screen. One command a line; the scene files use the same ones.
public class Host
{
	/// <summary>
	/// Levels take build indices 1 to 24, after the start menu at 0, so level 3 is index 3,
	/// ROBOX_LEVEL_03.
	/// </summary>
	public const int LevelCount = 24;
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	/// <summary>
	/// Resolved when the Host is constructed; Find throws if no such folder exists up either search
	/// path.
	/// </summary>
	readonly string sceneFolder = Find("player/scenes");
	readonly Assembly game = typeof(MenueMain).Assembly;

	public static readonly List<string> BuildList = new List<string> { "ROBOX_STARTMENUE" };

	static Host()
	{
		// With the static initialiser the order is: 0 start menu, 1-24 the levels with two-digit
		// numbers, then ROBOX_LEVELVIEW at 25 through ROBOX_PARTY at 30.
		for (int i = 1; i <= LevelCount; i++) BuildList.Add("ROBOX_LEVEL_" + i.ToString("00"));
		BuildList.AddRange(new[] { "ROBOX_LEVELVIEW", "ROBOX_TUTORIAL", "ROBOX_CREDITS", "ROBOX_Logo", "ROBOX_TRANSLEVEL", "ROBOX_PARTY" });
	}

	static string Find(string folder)
	{
		// Walks up from the current directory first, then from the application base directory; the
		// first ancestor holding the folder wins.
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				if (Directory.Exists(Path.Combine(dir.FullName, folder))) return Path.Combine(dir.FullName, folder);
		throw new DirectoryNotFoundException(folder);
	}

	public void Start(int scene = 0)
	{
		// Reset comes first so that objects, coroutines and time from an earlier run are gone
		// before the new scene loads.
		Engine.Reset();
		Engine.buildList = BuildList;
		Engine.SceneBuilder = BuildScene;
		Engine.LoadScene(scene);
	}

	// a level's scene file is ROBOX_LEVEL_NN.txt where one is written, else the plain level.txt
	void BuildScene(string name)
	{
		string file = Path.Combine(sceneFolder, name + ".txt");
		if (!File.Exists(file) && name.StartsWith("ROBOX_LEVEL_")) file = Path.Combine(sceneFolder, "level.txt");
		// A missing file only prints, and the scene stays empty.
		if (!File.Exists(file)) { Engine.Print("? no scene file " + file); return; }
		foreach (string line in File.ReadAllLines(file)) Run(line);
	}

	static List<string> Words(string line)
	{
		// A word is a run of non-space characters in which quoted parts may hold spaces, and the
		// quotes are dropped: say "a b"c gives say and a bc.
		return Regex.Matches(line, "(?:[^\\s\"]+|\"[^\"]*\")+").Cast<Match>().Select(m => m.Value.Replace("\"", "")).ToList();
	}

	/// <summary>
	/// Bad text throws FormatException, which Run catches and prints.
	/// </summary>
	static float F(string s) { return float.Parse(s, Inv); }

	// runs one command; false once the game has quit
	public bool Run(string line)
	{
		List<string> w = Words(line.Trim());
		// Blank lines and lines starting with # do nothing but still report whether the game has
		// quit.
		if (w.Count == 0 || w[0].StartsWith("#")) return !Engine.quit;
		// Any error except an IOException, including too few words (an index out of range), is
		// printed as "? line: message", and the next line still runs.
		try { Do(w); }
		catch (Exception e) when (!(e is IOException))
		{
			Engine.Print("? " + line + ": " + e.Message);
		}
		return !Engine.quit;
	}

	void Do(List<string> w)
	{
		switch (w[0])
		{
			case "new":
				// The second word is the optional tag; without it the object is Untagged.
				new GameObject(w[1]).tag = w.Count > 2 ? w[2] : "Untagged";
				break;
			case "add":
				// Words after the type name are field=value settings applied by Add.
				Add(Object(w[1]), w[2], w.Skip(3).ToList());
				break;
			case "pos":
				Object(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
				break;
			case "clip":
			case "event":
				var state = Object(w[1]).animation[w[2]];
				if (w[0] == "event") state.events.Add(new KeyValuePair<float, string>(F(w[3]), w[4]));
				else
				{
					Animation animation = Object(w[1]).animation;
					state.length = F(w[3]);
					state.loop = w.Contains("loop");
					// The first clip declared becomes the default, and a later clip marked auto
					// takes over; clip walk 1 then clip run 1 auto leaves run as default.
					if (animation.defaultClip == null || w.Contains("auto")) animation.defaultClip = w[2];
					// Once any clip is marked auto the flag stays set.
					animation.playAutomatically |= w.Contains("auto");
				}
				break;
			case "frames":
				Frames(int.Parse(w[1]));
				break;
			case "click":
				float x, y;
				// Press and release fall in separate frames, so scripts see the button go down in
				// one Update and up in the next.
				Point(w.Skip(1).ToList(), out x, out y);
				Input.Press(x, y); Frames(1);
				Input.Release(x, y); Frames(1);
				break;
			case "drag":
				float x1 = F(w[1]), y1 = F(w[2]), x2 = F(w[3]), y2 = F(w[4]);
				Input.Press(x1, y1); Frames(1);
				// Moves in 20 equal steps: from x 0 to 100 it visits 5, 10 ... 100. The whole drag
				// takes 22 frames.
				for (int i = 1; i <= 20; i++) { Input.Move(x1 + (x2 - x1) * i / 20, y1 + (y2 - y1) * i / 20); Frames(1); }
				Input.Release(x2, y2); Frames(1);
				break;
			case "key":
				Input.Key(string.Join(" ", w.Skip(1))); Frames(1);
				break;
			case "collide":
				GameObject a = Object(w[1]), b = Object(w[2]);
				bool exit = w.Count > 3 && w[3] == "exit";
				// Keeps at most one entry per ordered pair; (a, b) and (b, a) are separate pairs.
				touching.RemoveAll(pair => pair[0] == a && pair[1] == b);
				if (!exit) touching.Add(new[] { a, b });
				// Enter or exit is sent at once, to both objects; stay messages start in the next
				// frame through Frames.
				Touch(a, b, exit ? "OnCollisionExit" : "OnCollisionEnter");
				Frames(1);
				break;
			case "send":
				// The optional third word is passed as the GameObject of that name if one exists,
				// else as the string. Without it the argument is null, so the method is called
				// with no argument.
				Engine.SendMessage(Object(w[1]), w[2], w.Count < 4 ? null : Engine.objects.Any(o => o.name == w[3]) ? (object)Object(w[3]) : w[3]);
				Frames(1);
				break;
			case "load":
				int index;
				// Accepts a build index or a scene name; a name not in BuildList gives -1, and the
				// error this raises is printed by Run.
				Engine.LoadScene(int.TryParse(w[1], out index) ? index : BuildList.IndexOf(w[1]));
				break;
			case "screen":
				// Prints the GUI controls drawn in the last frame, then visible TextMesh texts
				// (with their colour when not white), then enabled GUIText texts.
				foreach (var c in GUI.drawn) Engine.Print(c.ToString());
				foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<TextMesh>() != null && (o.renderer == null || o.renderer.enabled)))
					Engine.Print("text " + o.name + " \"" + o.GetComponent<TextMesh>().text + "\"" + (o.renderer == null || o.renderer.material.color == Color.white ? "" : " " + o.renderer.material.color));
				foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.guiText != null && o.guiText.enabled))
					Engine.Print("guitext " + o.name + " \"" + o.guiText.text + "\"");
				break;
			case "show":
				var s = Object(w[1]);
				Engine.Print(s.name + (s.activeInHierarchy ? "" : " (inactive)") + " position " + s.transform.position + " rotation " + s.transform.rotation + " scale " + s.transform.localScale
					+ (s.renderer == null ? "" : " renderer " + (s.renderer.enabled ? "on " : "off ") + s.renderer.material.color)
					+ (s.rigidbody == null ? "" : " velocity " + s.rigidbody.velocity));
				break;
			case "prefs":
				foreach (var kv in PlayerPrefs.All) Engine.Print("pref " + kv.Key + " = " + kv.Value);
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				throw new ArgumentException("unknown command");
		}
	}

	// objects that touch, as the physics engine reports it: enter, stay every frame, exit
	readonly List<GameObject[]> touching = new List<GameObject[]>();

	static void Touch(GameObject a, GameObject b, string message)
	{
		// Each side gets a Collision whose gameObject is the other object.
		Engine.SendMessage(a, message, new Collision(b));
		Engine.SendMessage(b, message, new Collision(a));
	}

	public void Frames(int n)
	{
		// Stops early once the game has quit.
		for (int i = 0; i < n && !Engine.quit; i++)
		{
			// Pairs with an object that now tests false, as a destroyed one does, are dropped
			// before the stay messages.
			touching.RemoveAll(pair => !pair[0] || !pair[1]);
			foreach (var pair in touching.ToList()) Touch(pair[0], pair[1], "OnCollisionStay");
			Engine.Frame();
		}
	}

	// the GUI control drawn in the last frame with that text or texture, else the object of that name, else X Y
	void Point(List<string> w, out float x, out float y)
	{
		// Exactly two numbers are taken as screen coordinates directly.
		if (w.Count == 2 && float.TryParse(w[0], NumberStyles.Float, Inv, out x) && float.TryParse(w[1], NumberStyles.Float, Inv, out y)) return;
		string text = string.Join(" ", w);
		// Buttons, toggles and other controls win over labels and textures with the same text. The
		// control's centre is used: a rect from x 100 to 200 and y 50 to 80 gives 150, 65.
		var control = GUI.drawn.FirstOrDefault(c => c.text == text && c.kind != "label" && c.kind != "texture") ?? GUI.drawn.FirstOrDefault(c => c.text == text);
		if (control != null) { x = (control.rect.xMin + control.rect.xMax) / 2; y = (control.rect.yMin + control.rect.yMax) / 2; return; }
		// Otherwise the named object is projected through the main camera, and a point behind the
		// camera throws.
		if (Camera.main == null || !Camera.main.WorldToGuiPoint(Object(text).transform.position, out x, out y))
			throw new ArgumentException("not on the screen");
	}

	GameObject Object(string name)
	{
		// Name lookup takes the last object created with that name; tag lookup takes the first.
		var found = Engine.objects.LastOrDefault(o => o.name == name) ?? Engine.objects.FirstOrDefault(o => o.tag == name);
		if (found == null) throw new ArgumentException("no object " + name);
		return found;
	}

	void Add(GameObject go, string typeName, List<string> fields)
	{
		// Searched in the game's assembly, then under UnityEngine, then in the assembly of
		// SmoothFollow2D.
		Type type = game.GetType(typeName) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + typeName) ?? typeof(SmoothFollow2D).Assembly.GetType(typeName);
		if (type == null) throw new ArgumentException("no component " + typeName);
		// Each setting splits at its first '=', so speed=2.5 sets speed to 2.5 and the value may
		// itself contain '='.
		Action<Component> init = c => { foreach (string f in fields) Set(c, f.Substring(0, f.IndexOf('=')), f.Substring(f.IndexOf('=') + 1)); };
		Component existing = go.GetComponent(type);
		// A Transform or a non-script component of exactly this type is configured in place.
		// Scripts are always added as a new component.
		if (existing != null && existing.GetType() == type && (type == typeof(Transform) || !(existing is MonoBehaviour))) init(existing);
		else go.AddComponent(type, init);
	}

	void Set(Component c, string member, string text)
	{
		const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		// Walks up the base types so that private fields of base classes are found; at each level
		// a field is tried before a property.
		for (Type t = c.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(member, all | BindingFlags.DeclaredOnly);
			if (f != null) { f.SetValue(c, Value(f.FieldType, text)); return; }
			PropertyInfo p = t.GetProperty(member, all | BindingFlags.DeclaredOnly);
			// Properties without a setter are skipped and the search goes on up the hierarchy.
			if (p != null && p.CanWrite) { p.SetValue(c, Value(p.PropertyType, text)); return; }
		}
		throw new MissingMemberException(c.GetType().Name + " has no " + member);
	}

	object Value(Type type, string text)
	{
		if (type.IsArray)
		{
			Type item = type.GetElementType();
			// Arrays of structs such as Vector3 split items on ';' because each item uses commas,
			// and so does any text containing ';'. So 1,2,3;4,5,6 gives two Vector3s, while 1,2,3
			// for a float[] gives three floats.
			bool commas = text.Contains(";") || (item.IsValueType && !item.IsPrimitive && !item.IsEnum); // vectors, rects, colours
			string[] items = text.Length == 0 ? new string[0] : text.Split(commas ? ';' : ',');
			Array array = Array.CreateInstance(item, items.Length);
			for (int i = 0; i < items.Length; i++) array.SetValue(Value(item, items[i]), i);
			return array;
		}
		// Comma parts as floats, NaN where a part is not a number; only the struct cases below use
		// them.
		float[] n = text.Split(',').Select(s => { float v; return float.TryParse(s, NumberStyles.Float, Inv, out v) ? v : float.NaN; }).ToArray();
		if (type == typeof(string) || type == typeof(object)) return text;
		if (type == typeof(bool)) return bool.Parse(text);
		if (type.IsEnum) return Enum.Parse(type, text);
		// Primitives go through float parsing, so "3" for an int field gives 3.
		if (type.IsPrimitive) return Convert.ChangeType(F(text), type, Inv);
		if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
		// The three numbers are Euler angles.
		if (type == typeof(Quaternion)) { var q = new Quaternion(); q.eulerAngles = new Vector3(n[0], n[1], n[2]); return q; }
		if (type == typeof(Rect)) return new Rect(n[0], n[1], n[2], n[3]);
		// A name such as red is read from Color's static property of that name; numbers give r, g,
		// b and an alpha that defaults to 1.
		if (type == typeof(Color)) return float.IsNaN(n[0]) ? typeof(Color).GetProperty(text).GetValue(null) : new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
		if (type == typeof(GameObject)) return Object(text);
		if (typeof(Component).IsAssignableFrom(type)) return Object(text).GetComponent(type);
		if (typeof(Texture).IsAssignableFrom(type) || type == typeof(AudioClip))
			return Resources.Load(text, type == typeof(Texture) ? typeof(Texture2D) : type) ?? throw new ArgumentException("no placeholder " + text + " in src/Assets/Resources");
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
		{
			// Any other engine object is created fresh and carries only the given name.
			var o = (UnityEngine.Object)Activator.CreateInstance(type, true);
			o.name = text;
			return o;
		}
		throw new ArgumentException("can't set a " + type.Name);
	}
}
