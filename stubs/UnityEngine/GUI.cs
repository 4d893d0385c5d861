// Stand-in for Unity's GUI: the renderer is not rebuilt, so DrawTexture draws nothing.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = Color.white;

        public static void DrawTexture(Rect position, Texture image) { }
    }
}
