// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Each call is recorded for the frame (kind, rect,
// text or texture) so that the host can print the screen; a button is pressed when the mouse is released inside it.
// Not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal = 0, Bold = 1 }

	public enum TextAnchor { UpperCenter = 1, MiddleCenter = 4, LowerLeft = 6 }

	public sealed class GUIStyle
	{
		internal string styleName = "";
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public float fixedHeight { get; set; }
		public TextAnchor alignment { get; set; }
		public static implicit operator GUIStyle(string str) { return new GUIStyle { styleName = str }; }
	}

	public sealed class GUISkin : Object
	{
		public Font font { get; set; }
		public GUIStyle label { get; set; } = new GUIStyle { styleName = "label" };
		public GUIStyle button { get; set; } = new GUIStyle { styleName = "button" };
		public GUIStyle textField { get; set; } = new GUIStyle { styleName = "textfield" };
		public GUIStyle toggle { get; set; } = new GUIStyle { styleName = "toggle" };
	}

	internal sealed class GuiControl
	{
		internal string kind, text;
		internal Rect rect;
		internal Color color;
		internal int depth;
		public override string ToString()
		{
			return kind + " " + rect + " \"" + text + "\"" + (color == Color.white ? "" : " " + color);
		}
	}

	public sealed class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin current = defaultSkin;
		static float offsetX, offsetY;
		static readonly Stack<Rect> areas = new Stack<Rect>();
		static bool clickUsed;
		internal static List<GuiControl> drawn = new List<GuiControl>();

		public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }
		public static Color color { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static int depth { get; set; }

		internal static void BeginFrame() { drawn = new List<GuiControl>(); clickUsed = false; }

		// each script's OnGUI starts with the engine's defaults
		internal static void BeginCall()
		{
			color = contentColor = Color.white;
			depth = 0;
			offsetX = offsetY = 0;
			areas.Clear();
		}

		static Rect Record(string kind, Rect position, string text)
		{
			var r = new Rect(position.xMin + offsetX, position.yMin + offsetY, position.width, position.height);
			drawn.Add(new GuiControl { kind = kind, rect = r, text = text, color = color, depth = depth });
			return r;
		}

		static bool Clicked(Rect r)
		{
			// Only the release is checked, with no need for the press to start inside. The first
			// control recorded that frame takes the click whatever its depth, unlike Unity, which
			// needs press and release on the control.
			if (clickUsed || !Input.mouseUp || !r.Contains(Input.mouseX, Input.mouseY)) return false;
			clickUsed = true;
			return true;
		}

		static string NameOf(Texture image) { return image == null ? "" : image.name; }

		public static void Box(Rect position, string text) { Record("box", position, text); }
		public static void Box(Rect position, Texture image) { Record("box", position, NameOf(image)); }
		public static bool Button(Rect position, string text) { return Clicked(Record("button", position, text)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(Record("button", position, text)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(Record("button", position, NameOf(image))); }
		public static void Label(Rect position, string text) { Record("label", position, text); }
		public static bool Toggle(Rect position, bool value, string text)
		{
			return Clicked(Record("toggle" + (value ? "[x]" : "[ ]"), position, text)) ? !value : value;
		}
		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, NameOf(image)); }
		/// <summary>
		/// The text is returned unchanged, so typing never edits a field, unlike Unity.
		/// </summary>
		public static string TextField(Rect position, string text) { Record("field", position, text); return text; }

		internal static void BeginArea(Rect screenRect)
		{
			areas.Push(new Rect(offsetX, offsetY, 0, 0));
			offsetX += screenRect.xMin; offsetY += screenRect.yMin;
		}

		internal static void EndArea()
		{
			if (areas.Count == 0) return;
			Rect previous = areas.Pop();
			offsetX = previous.xMin; offsetY = previous.yMin;
		}
	}

	public sealed class GUILayout
	{
		public static void BeginArea(Rect screenRect) { GUI.BeginArea(screenRect); }
		public static void EndArea() { GUI.EndArea(); }
	}
}
