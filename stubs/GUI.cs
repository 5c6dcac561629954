// Stand-in for the engine's immediate-mode GUI (UnityEngine). Nothing is drawn: the Repaint pass
// records what is shown (texts, [style] for a button with no text, <texture>), and a click pass
// presses the first button whose text or style name matches. Not the engine; see README.
namespace UnityEngine
{
    public enum EventType { MouseUp, KeyDown, KeyUp, Repaint }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class Event
    {
        public EventType type;
        public KeyCode keyCode;
        public static Event current = new Event { type = EventType.Repaint };
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public Vector2 contentOffset;
    }

    public class GUIContent
    {
        public string text;
        public Texture image;
        public GUIContent(string text, Texture image = null) { this.text = text; this.image = image; }
    }

    public class GUILayoutOption { }

    public static class GUI
    {
        public static Color color = Color.white;

        public static void Label(Rect position, string text, GUIStyle style = null) => Engine.Show(text);
        public static void Label(Rect position, GUIContent content, GUIStyle style = null) => Engine.Show(content.text);
        public static bool Button(Rect position, string text, GUIStyle style = null) => Engine.Button(text, style);
        public static bool Button(Rect position, GUIContent content, GUIStyle style = null) => Engine.Button(content.text, style);
        public static void DrawTexture(Rect position, Texture image) { if (image) Engine.Show("<" + image.name + ">"); }
        /// <summary>
        /// The scale mode, alpha-blend flag and aspect are ignored in this stub, whereas Unity uses
        /// them to fit and blend the texture in the rectangle.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => DrawTexture(position, image);
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect, string text, GUIStyle style) => Engine.Show(text);
        public static void EndArea() { }
        /// <summary>
        /// The layout groups do nothing in this stub, while Unity lays out the controls inside them
        /// in rows or columns.
        /// </summary>
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Engine.Button(text, style);
    }
}
