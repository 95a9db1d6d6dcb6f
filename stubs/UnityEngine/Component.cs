// Stand-in for the Unity engine's Component, Transform and MonoBehaviour: what the game's scripts
// call, with coroutines that the host's frame loop moves on.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }

        public void Rotate(Vector3 eulers)
        {
            Vector3 sum = eulerAngles + eulers;
            eulerAngles = new Vector3(sum.x % 360, sum.y % 360, sum.z % 360);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the routine at once up to its first yield; the frame loop moves it on from there.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartRoutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));
        }

        /// <summary>
        /// Calls the script's own Start, Update or OnGUI, where it has one.
        /// </summary>
        internal void Send(string message)
        {
            MethodInfo method = Method(message);
            if (method != null)
            {
                ((Action)method.CreateDelegate(typeof(Action), this))();
            }
        }

        MethodInfo Method(string name)
        {
            return GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }
    }
}
