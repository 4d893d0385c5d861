// Stand-in for Unity's Collision: what the object ran into.
namespace UnityEngine
{
    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other) { gameObject = other; }
    }
}
