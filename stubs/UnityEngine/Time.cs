// Stand-in for Unity's Time: scaled game time, advanced by Engine's frame; it stops while timeScale is 0.
namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;

        public static float time => (float)now;
        public static float deltaTime { get; internal set; }
    }
}
