// Stand-in for Unity's Rigidbody: Engine moves the object by its velocity on each fixed step unless it is kinematic.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        // Mass 1, over one fixed step of 0.02 s.
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }
}
