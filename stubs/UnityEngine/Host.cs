// Stand-in for the Unity engine's player loop: not the engine's API, but the host part that plays
// the scenes a frame of 1/60 s at a time. The example and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(GameObject obj, double due)> destroys = new List<(GameObject, double)>();
        static int frame;
        internal static double now;
        internal static string sceneToLoad;

        public static bool HasQuit { get; internal set; }

        /// <summary>
        /// The objects of the running scene, inactive ones too; prefabs are not among them.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>
        /// Registers the code that sets up a scene's objects, to be run when the scene is loaded.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>
        /// A GameObject kept out of the running scene, for Instantiate to copy.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        /// <summary>
        /// Starts afresh with the scene: every object goes, kept ones too, and the time is 0.
        /// </summary>
        public static void Start(string scene)
        {
            objects.ForEach(obj => obj.kept = false);
            routines.Clear();
            destroys.Clear();
            frame = 0;
            now = 0;
            HasQuit = false;
            Load(scene);
        }

        /// <summary>
        /// A mouse button goes down at a screen point for the next frame.
        /// </summary>
        public static void Click(int button, Vector3 position)
        {
            Input.mouseButton = button;
            Input.mousePosition = position;
        }

        /// <summary>
        /// A key goes down for the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.key = key;
        }

        public static void Frame()
        {
            foreach (MonoBehaviour script in Scripts(false))
            {
                script.started = true;
                script.Send("Start");
            }
            Send(Scripts(true), "Update");
            Send(Scripts(true), "OnGUI");
            foreach (Routine routine in routines.ToList())
            {
                routine.MoveOnWhenDue();
            }
            foreach (var due in destroys.Where(d => d.due <= now).ToList())
            {
                destroys.Remove(due);
                Remove(due.obj);
            }
            if (sceneToLoad != null)
            {
                Load(sceneToLoad);
            }
            Input.mouseButton = -1;
            Input.key = KeyCode.None;
            frame++;
            now = frame / 60.0;
        }

        internal static void DestroyAt(GameObject obj, float t)
        {
            destroys.Add((obj, now + t));
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            routine.MoveOn();
        }

        /// <summary>
        /// The scripts of the active objects that have, or have not yet, had their Start.
        /// </summary>
        static List<MonoBehaviour> Scripts(bool started)
        {
            return objects.Where(obj => obj.activeSelf).SelectMany(obj => obj.components)
                .OfType<MonoBehaviour>().Where(script => script.started == started).ToList();
        }

        /// <summary>
        /// Skips a script whose object was switched off earlier in the same pass.
        /// </summary>
        static void Send(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour script in scripts)
            {
                if (script.gameObject.activeSelf)
                {
                    script.Send(message);
                }
            }
        }

        /// <summary>
        /// Removes every object that DontDestroyOnLoad does not keep, then sets up the scene.
        /// </summary>
        static void Load(string scene)
        {
            sceneToLoad = null;
            objects.Where(obj => !obj.kept).ToList().ForEach(Remove);
            scenes[scene]();
        }

        static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            obj.components.ForEach(component => component.destroyed = true);
            objects.Remove(obj);
        }

        /// <summary>
        /// A coroutine: it goes on in the frame after its yield, once a WaitForSeconds is over,
        /// and stops with its object.
        /// </summary>
        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            int yieldFrame;
            double resumeAt;

            internal void MoveOnWhenDue()
            {
                if (owner == null)
                {
                    routines.Remove(this);
                }
                else if (frame > yieldFrame && now >= resumeAt)
                {
                    MoveOn();
                }
            }

            internal void MoveOn()
            {
                if (!body.MoveNext())
                {
                    routines.Remove(this);
                    return;
                }
                yieldFrame = frame;
                resumeAt = now + (body.Current is WaitForSeconds wait ? wait.seconds : 0);
            }
        }
    }
}
