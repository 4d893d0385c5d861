// Stand-in for Unity's Application: a level load is carried out by Engine at the end of the frame.
namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(int index) => Engine.pendingLevel = index;

        public static void LoadLevel(string name) => LoadLevel(Engine.scenes.FindIndex(s => s.name == name));
    }
}
