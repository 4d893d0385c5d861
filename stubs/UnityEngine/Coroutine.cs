// Stand-in for Unity's Coroutine: a script's IEnumerator, stepped once a frame by Engine.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double until;
    }
}
