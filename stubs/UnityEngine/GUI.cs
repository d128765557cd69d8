// Stand-in for the Unity engine (not Unity itself): the immediate-mode GUI. Nothing is rendered:
// each button and texture is kept with its rect, so the host can show the frame as text.
namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public Vector2 contentOffset;
	}

	public static class GUI
	{
		public static int depth;
		public static bool enabled = true;

		/// <summary>True when this frame's click falls inside the rect while the GUI is enabled.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawing.Add(new Drawn { Kind = "button", Rect = position, Text = text, Style = style == null ? null : style.name, Enabled = enabled });
			return enabled && Input.click.HasValue && position.Contains(Input.click.Value);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.drawing.Add(new Drawn { Kind = "texture", Rect = position, Text = image == null ? "(none)" : image.name, Enabled = enabled });
		}
	}
}
