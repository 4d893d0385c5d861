// Stand-in for the Unity player's loop: the scene's objects, the scenes by build index, and the frame of 1/50 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        // Each scene's name and what builds its objects, set by the program that plays Unity's part.
        public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static int pendingLevel = -1;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        static int frameCount;

        public static void Load(int index)
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            pendingLevel = -1;
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].name;
            scenes[index].build();
        }

        public static void Frame()
        {
            frameCount++;
            // Each frame is a fixed 0.02 s times timeScale; Unity's deltaTime follows real frame
            // time.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.now += Time.deltaTime;
            foreach (var script in Scripts())
                if (!script.started && Live(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (var o in objects.Where(o => o.activeInHierarchy))
                    if (o.GetComponent(typeof(Rigidbody)) is Rigidbody body && !body.isKinematic)
                        o.transform.position += body.velocity * Time.deltaTime;
            }
            Each("Update");
            foreach (var c in coroutines.ToList())
                if (c.owner.gameObject.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (c.frame < frameCount && Time.now >= c.until - 1e-6 && !Step(c)) coroutines.Remove(c);
            Each("OnGUI");
            foreach (var o in doomed) Remove(o);
            doomed.Clear();
            Input.down.Clear();
            if (pendingLevel >= 0) Load(pendingLevel);
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour script) => script.enabled && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;

        static void Each(string message)
        {
            foreach (var script in Scripts())
                if (script.started && Live(script)) Call(script, message);
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (var child in o.transform.children) Remove(child.gameObject);
        }

        // Calls the script's method of that name, if it has one; an exception is printed and the frame goes on.
        internal static bool Call(MonoBehaviour script, string name, object value = null)
        {
            var key = (script.GetType(), name, value != null);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                    .OrderBy(m => m.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
            if (method == null) return false;
            var parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null
                : new[] { parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType) };
            try
            {
                if (method.Invoke(script, args) is IEnumerator routine) StartCoroutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                // Prints the type and message only; Unity's log also shows the stack trace.
                MonoBehaviour.print(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }

        // Runs the coroutine to its first yield at once, then once a frame after Update.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Step(c)) coroutines.Add(c);
            return c;
        }

        static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                MonoBehaviour.print(e.GetType().Name + ": " + e.Message);
                return false;
            }
            c.frame = frameCount;
            c.until = Time.now + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }
    }
}
