// Stand-in for Unity's Input: the tilt, touches and keys that the program playing the device sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];
        public static readonly HashSet<string> held = new HashSet<string>();
        // Keys pressed since the last frame.
        public static readonly HashSet<string> down = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKeyDown(string name) => down.Contains(name);
    }
}
