// Stand-in for the Unity engine's Object: names, copies, destruction and the engine's "null" for
// destroyed objects. Only what the game's scripts call.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Copies a GameObject into the running scene as "NAME(Clone)".
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (original as GameObject).Clone() as T;
        }

        /// <summary>
        /// Removes the GameObject at the end of the first frame that is t seconds on.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            Host.DestroyAt((GameObject)obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// As in the engine, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
