// Stand-in for Unity's player loop: runs the live scene in fixed frames of 0.02 s and prints each
// effect a player would see or hear, with the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new();
        public static readonly List<string> log = new();
        internal static readonly List<Routine> routines = new();
        internal static readonly List<GameObject> destroying = new();
        static readonly HashSet<(Collider, Collider)> touching = new();
        static int frames;

        internal record Routine(MonoBehaviour owner, IEnumerator body)
        {
            public float wake;
        }

        public static void Log(string effect)
        {
            var line = $"{Time.time:0.00} {effect}";
            log.Add(line);
            Console.WriteLine(line);
        }

        // Clears the scene for a new one.
        public static void Clear()
        {
            scene.Clear();
            log.Clear();
            routines.Clear();
            destroying.Clear();
            touching.Clear();
            Time.time = frames = 0;
        }

        // Keeps an object that the scene holds as a prefab out of the running scene.
        public static GameObject Prefab(GameObject prefab)
        {
            foreach (var o in Tree(prefab)) scene.Remove(o);
            return prefab;
        }

        public static void Run(float seconds)
        {
            for (var n = (int)MathF.Round(seconds / Time.deltaTime); n > 0; n--)
            {
                Time.time = ++frames * Time.deltaTime;
                foreach (var b in Live<MonoBehaviour>().Where(b => !b.awoken)) { b.awoken = true; b.Call("Awake"); }
                foreach (var b in Live<MonoBehaviour>().Where(b => b.awoken && !b.started)) { b.started = true; b.Call("Start"); }
                foreach (var b in Live<MonoBehaviour>().Where(b => b.started)) b.Call("Update");
                foreach (var r in routines.ToList())
                    if (r.owner.gameObject.Active && r.wake <= Time.time + 0.001f && !Step(r)) routines.Remove(r);
                foreach (var body in Live<Rigidbody>()) body.position += body.velocity * Time.deltaTime;
                var colliders = Live<Collider>();
                foreach (var a in colliders)
                    foreach (var b in colliders.Where(b => b.gameObject != a.gameObject))
                        if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) touching.Remove((a, b));
                        else if (touching.Add((a, b))) a.gameObject.SendMessage("OnTriggerEnter", b);
                foreach (var o in destroying.Distinct().Where(o => !o.destroyed).ToList())
                {
                    Log("destroy " + o.name);
                    foreach (var part in Tree(o))
                    {
                        scene.Remove(part);
                        part.destroyed = true;
                    }
                }
                destroying.Clear();
                routines.RemoveAll(r => r.owner.gameObject.destroyed);
            }
        }

        // Runs a coroutine up to its next yield; false once it has ended.
        internal static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return false;
            routine.wake = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime / 2);
            return true;
        }

        static List<T> Live<T>() => scene.Where(o => o.Active).SelectMany(o => o.components.OfType<T>()).ToList();

        static IEnumerable<GameObject> Tree(GameObject root) => root.transform.children.SelectMany(child => Tree(child.gameObject)).Prepend(root);
    }
}
