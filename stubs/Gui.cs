// Stand-in for the engine's GUI elements: GUITexture and GUIText hold what the scripts set, nothing
// is drawn. GUI.TextField edits its text with the keys typed in the frame.
namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color;
        public Texture texture;

        /// <summary>True when the screen point lies inside pixelInset.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
        public Material material = new Material();
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>The text with this frame's typed keys applied (backspace removes a character,
        /// a line break is dropped: the field is one line), cut to maxLength characters.</summary>
        public static string TextField(Rect position, string text, int maxLength)
        {
            foreach (char c in Input.inputString.Replace("\n", "").Replace("\r", ""))
                text = c == '\b' ? text.Substring(0, System.Math.Max(0, text.Length - 1)) : text + c;
            return text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }
    }
}
