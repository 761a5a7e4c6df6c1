// A stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; during a Repaint
// each control is recorded for the host to print, and buttons and toggles answer a MouseUp inside them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType
	{
		MouseDown = 0,
		MouseUp = 1,
		Repaint = 7,
		mouseDown = 0,
		mouseUp = 1,
	}

	public class Event
	{
		public static Event current;

		public EventType type;
		public Vector2 mousePosition;
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
		public GUIStyle toggle = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		// The controls of the last Repaint: kind, rect, text, and a label's text colour.
		public static readonly List<(string kind, Rect rect, string text, Color? textColor)> drawn = new List<(string, Rect, string, Color?)>();

		static bool Control(string kind, Rect rect, string text, Color? textColor = null)
		{
			if (Event.current.type == EventType.Repaint) {
				drawn.Add((kind, rect, text, textColor));
			}
			return Event.current.type == EventType.MouseUp && rect.Contains(Event.current.mousePosition);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Control("Button", position, text);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			return Control("Toggle", position, text) ? !value : value;
		}

		public static void Box(Rect position, string text)
		{
			Control("Box", position, text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Control("Box", position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Control("Label", position, text, style.normal.textColor);
		}
	}
}
