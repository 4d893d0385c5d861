using UnityEngine;
using Xunit;

// The scripts and the engine share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the start program as a player would: a fresh start, then its commands.
/// </summary>
static class Play
{
    public const string Survive = "click Survive\nrun 0.1";
    public const string Hangar = "click Hangar\nrun 0.1";

    public static void Run(params string[] commands)
    {
        Program.Start();
        Do(commands);
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands)
            foreach (var line in command.Split('\n'))
                Program.Do(line);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static string Text(string name) => Find(name).guiText.text;
    public static T Get<T>(string name) where T : Component => (T)Find(name).GetComponent(typeof(T));
    public static Transform Plane => Find("Plane").transform;
    public static Vector3 Scale(string name) => Find(name).transform.localScale;
}
