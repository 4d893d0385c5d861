// Stand-in for Unity's Screen: its size is set by the program playing the device.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width;
        public static int height;
        public static ScreenOrientation orientation;
    }
}
