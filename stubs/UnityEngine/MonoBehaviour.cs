// Stand-in for Unity's MonoBehaviour, the base of every script; Engine's frame calls its messages.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => System.Console.WriteLine(message);
    }
}
