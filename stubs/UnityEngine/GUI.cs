// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine namespace). It draws nothing:
// each pass records the controls drawn (kind, caption, value), and a control returns what it was
// given unless the host queued a click or a slider value for it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum EventType
	{
		MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8,
		repaint = Repaint
	}

	public class Event
	{
		public EventType type { get; set; }
		public static Event current { get; internal set; }
	}

	/// <summary>One control of a GUI pass, as the stand-in records it.</summary>
	public sealed class GUIControl
	{
		public string kind;
		public string caption;
		public string value;
		public override string ToString() { return string.Format("{0} \"{1}\" {2}", kind, caption, value); }
	}

	public class GUIContent
	{
		public string text;
		public GUIContent() { text = string.Empty; }
		public GUIContent(string text) { this.text = text ?? string.Empty; }
		public static GUIContent none { get { return new GUIContent(); } }
	}

	public class GUIStyle
	{
		public string name = string.Empty;
	}

	public class GUISkin : Object
	{
		[NonSerialized] Dictionary<string, GUIStyle> m_styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle style;
			// An unknown style name here creates, caches and returns an empty style of that name;
			// Unity instead logs an error and hands back its error style.
			if (!m_styles.TryGetValue(styleName, out style))
			{
				style = new GUIStyle();
				style.name = styleName;
				m_styles[styleName] = style;
			}
			return style;
		}
	}

	public sealed class GUILayoutOption { }

	public static class GUI
	{
		static List<GUIControl> s_pass = new List<GUIControl>();
		static string s_click;
		static string s_slideCaption;
		static float s_slideValue;
		static string s_lastBox = string.Empty;

		/// <summary>The controls of the last finished pass.</summary>
		public static List<GUIControl> lastPass { get; private set; } = new List<GUIControl>();

		public static GUISkin skin { get; set; }
		public static Color color { get; set; }
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; }

		/// <summary>In the next pass, the button, toggle or grid entry captioned text is clicked.</summary>
		public static void QueueClick(string text) { s_click = text; }

		/// <summary>In the next pass, the slider under the caption text takes value.</summary>
		public static void QueueSlide(string caption, float value)
		{
			s_slideCaption = caption;
			s_slideValue = value;
		}

		internal static void Reset()
		{
			s_pass = new List<GUIControl>();
			lastPass = new List<GUIControl>();
			s_click = null;
			s_slideCaption = null;
		}

		internal static void Pass(List<MonoBehaviour> behaviours)
		{
			s_pass = new List<GUIControl>();
			s_lastBox = string.Empty;
			// Each behaviour's OnGUI runs once per pass and always sees a Repaint event, whereas
			// Unity calls OnGUI once per event, including Layout and input events.
			Event.current = new Event { type = EventType.Repaint };
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b || !b.enabled) continue;
				skin = null;
				color = Color.white;
				depth = 0;
				matrix = Matrix4x4.identity;
				Player.Invoke(b, "OnGUI");
			}
			lastPass = s_pass;
			s_click = null;
			s_slideCaption = null;
		}

		static void Record(string kind, string caption, object value)
		{
			s_pass.Add(new GUIControl { kind = kind, caption = caption ?? string.Empty, value = Format(value) });
		}

		static string Format(object value)
		{
			if (value is float) return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
			return value == null ? string.Empty : value.ToString();
		}

		static bool Clicked(string caption)
		{
			if (s_click == null || s_click != caption) return false;
			s_click = null;
			return true;
		}

		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }

		public static void Box(Rect position, string text)
		{
			s_lastBox = text ?? string.Empty;
			Record("Box", text, null);
		}
		public static void Box(Rect position, GUIContent content) { Box(position, content.text); }

		public static void Label(Rect position, string text) { Record("Label", text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", text, null); }

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("Texture", image ? image.name : string.Empty, position);
		}

		public static bool Button(Rect position, string text)
		{
			bool clicked = Clicked(text);
			Record("Button", text, clicked ? "clicked" : null);
			return clicked;
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			if (Clicked(text)) value = !value;
			Record("Toggle", text, value);
			return value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			// Here the value changes only through QueueSlide, matched against the caption of the
			// last Box drawn in this pass, not by dragging as in Unity.
			if (s_slideCaption != null && s_slideCaption == s_lastBox)
			{
				value = Mathf.Clamp(s_slideValue, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
				s_slideCaption = null;
			}
			Record("Slider", s_lastBox, value);
			return value;
		}

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			for (int i = 0; i < texts.Length; i++)
				if (Clicked(texts[i])) selected = i;
			for (int i = 0; i < texts.Length; i++)
				Record("Grid", texts[i], i == selected ? "selected" : null);
			return selected;
		}
	}

	public static class GUILayout
	{
		static readonly Rect s_none = new Rect();

		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption(); }

		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void FlexibleSpace() { }
		public static void Space(float pixels) { }

		public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(s_none, text); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Button(s_none, text); }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.Toggle(s_none, value, text); }
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			return GUI.HorizontalSlider(s_none, value, leftValue, rightValue);
		}
	}

	public static class GUILayoutUtility
	{
		// Text measured at 8 by 20 pixels a character: no fonts in the stand-in.
		public static Rect GetRect(GUIContent content, GUIStyle style)
		{
			return new Rect(0, 0, 8f * content.text.Length, 20f);
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Vector3 pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0f);
			GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.identity, Vector3.one)
				* Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(angle, Vector3.forward), Vector3.one)
				* Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one)
				* GUI.matrix;
		}
	}

	/// <summary>A text shown on the screen; the stand-in keeps its text and whether it shows.</summary>
	public class GUIText : Behaviour
	{
		public string text { get; set; }
	}
}
