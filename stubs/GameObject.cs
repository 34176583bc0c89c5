// Stand-in for the engine's GameObject. Each object has its own active flag, as in the engine's
// old API: SetActiveRecursively reaches the children, active does not.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        internal bool Kept
        {
            get { return kept || (transform.parent && transform.parent.gameObject.Kept); }
        }

        /// <summary>Turning it on wakes its behaviours (Awake the first time) and sends OnEnable.</summary>
        public bool active
        {
            get { return activeSelf; }
            set
            {
                if (activeSelf == value)
                    return;
                activeSelf = value;
                // Switching off sends nothing here, whereas Unity sends OnDisable to each enabled
                // behaviour on the object.
                if (value)
                    foreach (Component c in components.ToArray())
                        if (c is MonoBehaviour behaviour)
                            behaviour.Wake();
            }
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.SetActiveRecursively(state);
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public static GameObject Find(string name)
        {
            // Compares the whole name only, whereas Unity reads a name containing '/' as a path
            // through the hierarchy.
            return all.Find(go => go.active && go.name == name);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>This object's components of the type, then its children's, depth first.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t)
                    found.Add(t);
            // Inactive children are searched too; Unity's parameterless GetComponentsInChildren
            // skips inactive children.
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds first what RequireComponent names; on an active object Awake and OnEnable run at once.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!GetComponent(required.type))
                    AddComponent(required.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeSelf && c is MonoBehaviour behaviour)
                behaviour.Wake();
            return c;
        }
    }
}
