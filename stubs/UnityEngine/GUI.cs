// Stand-in for the Unity engine, which these machines lack: the members that FadeManager draws its
// fade with. Drawing is the renderer's, so nothing is drawn, and nothing kept, here.
namespace UnityEngine
{
    public struct Color
    {
        public Color(float r, float g, float b, float a)
        {
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public static class Screen
    {
        public static int width => 0;
        public static int height => 0;
    }

    public class Texture2D
    {
        public static Texture2D whiteTexture { get; } = new Texture2D();
    }

    public static class GUI
    {
        public static Color color { get; set; }

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }
}
