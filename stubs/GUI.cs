// Stand-in for the engine's immediate-mode GUI (UnityEngine), written from the callers in src/;
// not the engine's own code. Nothing is drawn: each control is recorded for the host, and the
// host's queued click or slider value is answered; each control keeps the name of the skin it was
// drawn with, unless that is the default skin, and the GUI.color it was drawn with (white at the
// start of each pass).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public class GUISkin : Object
	{
		public Font font;
	}

	public class GUIStyle
	{
		public static implicit operator GUIStyle(string name) { return new GUIStyle(); }
	}

	// One control of a GUI pass, as the host sees it.
	public class GUIControl
	{
		public string kind, text, skin;
		public Rect rect;
		public Color color;
		public override string ToString() { return kind + " \"" + text + "\" " + rect + (skin == null ? "" : " " + skin) + (color.a < 1 ? " alpha " + color.a : ""); }
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin current = defaultSkin;
		internal static List<GUIControl> drawn = new List<GUIControl>();
		internal static string click;
		internal static float? slide;

		public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }
		public static Matrix4x4 matrix;
		public static Color color;

		static void Draw(string kind, string text, Rect position) { drawn.Add(new GUIControl { kind = kind, text = text, rect = position, color = GUI.color, skin = current == defaultSkin ? null : current.name }); }

		public static void Box(Rect position, string text) { Draw("Box", text, position); }
		public static void Label(Rect position, string text) { Draw("Label", text, position); }

		public static bool Button(Rect position, string text)
		{
			Draw("Button", text, position);
			if (click != text) return false;
			click = null;
			return true;
		}

		public static bool Button(Rect position, Texture image) { return Button(position, image == null ? "" : image.name); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			if (slide != null) value = slide.Value;
			slide = null;
			Draw("Slider", "" + value, position);
			return value;
		}
	}
}
