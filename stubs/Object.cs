// Stand-in for the engine: the base of everything the engine owns. A destroyed object compares
// equal to null and tests false, as in the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
                return !a && !b;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            Host.doomed.Add(o);
        }

        public static void DestroyImmediate(Object o)
        {
            o.destroyed = true;
            if (o is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject go = (GameObject)o;
            GameObject.all.Remove(go);
            if (go.transform.parentField is Transform parent)
                parent.children.Remove(go.transform);
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children.ToArray())
                DestroyImmediate(child.gameObject);
        }

        /// <summary>Keeps the whole object, children included, across Application.LoadLevel.</summary>
        public static void DontDestroyOnLoad(Object o)
        {
            (o is Component c ? c.gameObject : (GameObject)o).kept = true;
        }

        /// <summary>Components of active objects; the array is of the element type asked for.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.all)
                if (go.active)
                    found.AddRange(go.components.FindAll(type.IsInstanceOfType));
            Array typed = Array.CreateInstance(type, found.Count);
            Array.Copy(found.ToArray(), typed, found.Count);
            return (Object[])typed;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }
    }
}
