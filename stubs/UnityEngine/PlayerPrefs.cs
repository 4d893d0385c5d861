// Stand-in for Unity's PlayerPrefs, kept in memory: the device's storage is not rebuilt.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        public static float GetFloat(string key) => saved.TryGetValue(key, out var value) && value is float f ? f : 0;
        public static int GetInt(string key) => saved.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static void SetFloat(string key, float value) => saved[key] = value;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetString(string key, string value) => saved[key] = value;
        public static bool HasKey(string key) => saved.ContainsKey(key);
        public static void DeleteAll() => saved.Clear();
    }
}
