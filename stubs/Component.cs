// Stand-in for the engine's Component, Behaviour and MonoBehaviour. Messages (Awake, Start, Update
// and the rest) are found by name on the most derived class first, as the engine does, so a
// subclass's Update hides its base's; Host runs them each frame.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public GUITexture guiTexture
        {
            get { return GetComponent<GUITexture>(); }
        }

        public GUIText guiText
        {
            get { return GetComponent<GUIText>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awake;
        internal bool started;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }
            if (enabled && !destroyed)
                Send("OnEnable");
        }

        internal object Send(string message)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);
                if (method != null)
                    return method.Invoke(this, null);
            }
            return null;
        }

        /// <summary>Runs the routine at once up to its first yield; Host resumes it each frame after Update.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            new Routine(this, routine).Resume();
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    /// <summary>The stand-in has no editor; the attribute only marks the class.</summary>
    public class ExecuteInEditMode : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    class Routine
    {
        MonoBehaviour owner;
        IEnumerator steps;
        int frame;
        float wakeAt;

        public Routine(MonoBehaviour owner, IEnumerator steps)
        {
            this.owner = owner;
            this.steps = steps;
        }

        /// <summary>yield null waits a frame; WaitForSeconds waits scaled time. It ends with its owner.</summary>
        public void Resume()
        {
            Host.routines.Remove(this);
            if (!owner || !owner.gameObject.active)
                return;
            if (!steps.MoveNext())
                return;
            frame = Time.frameCount;
            wakeAt = steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
            Host.routines.Add(this);
        }

        public bool Due
        {
            get { return frame < Time.frameCount && wakeAt <= Time.time; }
        }
    }
}
