// Stand-in for Unity's Object, the base of all that a scene holds (Unity is not rebuilt here).
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null and for what Destroy has removed, as in Unity.
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        // The object goes at the end of the frame.
        public static void Destroy(Object o) => Engine.doomed.Add((GameObject)o);

        // Copies a GameObject with its scripts and their field values into the scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Skip(1))
                copy.Add(component.Copy());
            return copy;
        }
    }
}
