// Stand-in for the Unity engine's GameObject: a named holder of components in the running scene
// (or, for a prefab, kept out of it). Only what the game's scripts, FadeManager and the example call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (inScene)
            {
                Host.objects.Add(this);
            }
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// The first component that is a T, an interface it implements included.
        /// </summary>
        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A copy in the running scene, with the transform and each component's field values.
        /// </summary>
        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (Component component in components)
            {
                Component twin = component.Copy();
                twin.gameObject = copy;
                copy.components.Add(twin);
            }
            return copy;
        }
    }
}
