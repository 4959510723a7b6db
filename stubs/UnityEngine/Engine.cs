// Stand-in for the Unity engine's player loop; not Unity's own code. It keeps the loaded scene's
// objects, runs frames (Start once, then Update), carries out destroys and scene loads, holds what
// the host sets (input, the scene builder) and collects what the game says (sounds, effects, logs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Game time that one frame moves Time.time on by: 1/64 s, exact in a float.</summary>
        public const float step = 1f / 64f;
        /// <summary>Builds the objects of the scene at a build index; set by the host.</summary>
        public static Action<int> build;
        public static int sceneCount;
        /// <summary>Every object of the loaded scene, in the order it was made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>What the game and the stand-ins said since the host last cleared it.</summary>
        public static readonly List<string> said = new List<string>();
        public static bool quit;

        internal static long frames;
        internal static int scene = -1;
        internal static int pending = -1;
        internal static bool mouseDown;
        internal static Vector3 mouse;
        internal static string key;
        static readonly List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            objects.Clear();
            said.Clear();
            doomed.Clear();
            PlayerPrefs.prefs.Clear();
            quit = false;
            frames = 0;
            scene = pending = -1;
            mouseDown = false;
            key = null;
        }

        /// <summary>A tap at screen pixel x, y, held for the next frame.</summary>
        public static void Click(float x, float y)
        {
            mouseDown = true;
            mouse = new Vector3(x, y, 0f);
        }

        /// <summary>A key pressed down for the next frame.</summary>
        public static void Key(string name)
        {
            key = name;
        }

        /// <summary>Takes an object out of the scene, to serve as a prefab for Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            Remove(go);
            return go;
        }

        /// <summary>Runs one frame; true when a scene was loaded at its end.</summary>
        public static bool Frame()
        {
            frames++;
            List<MonoBehaviour> fresh;
            while ((fresh = Live().Where(b => !b.started).ToList()).Count > 0)
            {
                // One hidden by an earlier Start waits for its first frame back.
                foreach (MonoBehaviour b in fresh.Where(b => b.isActiveAndEnabled))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            foreach (MonoBehaviour b in Live().ToList())
            {
                if (b.isActiveAndEnabled)
                {
                    Call(b, "Update", null);
                }
            }
            mouseDown = false;
            key = null;
            foreach (KeyValuePair<GameObject, float> d in doomed.Where(d => d.Value <= Time.time).ToList())
            {
                doomed.Remove(d);
                Remove(d.Key);
            }
            if (pending < 0)
            {
                return false;
            }
            objects.Clear();
            doomed.Clear();
            scene = pending;
            pending = -1;
            Debug.Log("scene " + scene + " loaded");
            build(scene);
            return true;
        }

        /// <summary>Calls a message method, such as OnTriggerEnter2D, on each script of the object.</summary>
        public static void Send(GameObject go, string name, object arg)
        {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                Call(b, name, arg);
            }
        }

        internal static void Destroy(GameObject go, float t)
        {
            doomed.Add(new KeyValuePair<GameObject, float>(go, Time.time + t));
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled);
        }

        static void Remove(GameObject go)
        {
            go.transform.parent = null;
            Drop(go);
        }

        static void Drop(GameObject go)
        {
            objects.Remove(go);
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Drop(go.transform.GetChild(i).gameObject);
            }
        }

        // Like the engine, a script that throws is logged and the frame goes on.
        static void Call(MonoBehaviour b, string name, object arg)
        {
            (Type, string) k = (b.GetType(), name);
            if (!methods.TryGetValue(k, out MethodInfo m))
            {
                methods[k] = m = k.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                m?.Invoke(b, arg == null ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}
