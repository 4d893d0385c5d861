// Stand-in for Unity's Component: a part of a GameObject.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public GUIText guiText => gameObject.guiText;
        public GUITexture guiTexture => gameObject.guiTexture;
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        /// <summary>
        /// Shallow copy; Unity's Instantiate remaps references within the copy.
        /// </summary>
        internal Component Copy() => (Component)MemberwiseClone();
    }
}
