// Stand-in for the engine's player loop, the host's part that the example and the tests drive:
// Frame runs one frame of a given length; the input for the next frame is set on Input (or with
// Touch), the screen size on Screen, and LoadLevel leaves it to the host to build the level named
// by Application.loadedLevelName.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Object> doomed = new List<Object>();

        /// <summary>Start for new behaviours, then FixedUpdate, Update, coroutines, LateUpdate and
        /// OnGUI; objects destroyed in the frame go at its end, and so does its input.</summary>
        public static void Frame(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += seconds;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    if (b.Send("Start") is System.Collections.IEnumerator start)
                        b.StartCoroutine(start);
                }
            Send("FixedUpdate");
            Send("Update");
            foreach (Routine routine in routines.ToArray())
                if (routine.Due)
                    routine.Resume();
            Send("LateUpdate");
            Send("OnGUI");
            foreach (Object o in doomed.ToArray())
                if (o)
                    Object.DestroyImmediate(o);
            doomed.Clear();
            Input.touches = new Touch[0];
            Input.keyUp = KeyCode.None;
            Input.mouseButton = false;
            Input.inputString = "";
        }

        /// <summary>Gives the next frame a touch at a screen point.</summary>
        public static void Touch(Vector2 position, TouchPhase phase)
        {
            List<Touch> touches = new List<Touch>(Input.touches);
            touches.Add(new Touch { position = position, phase = phase });
            Input.touches = touches.ToArray();
        }

        /// <summary>Destroys every object and sets time, level, input and PlayerPrefs back to a new start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToArray())
                Object.DestroyImmediate(go);
            routines.Clear();
            doomed.Clear();
            Time.time = Time.realtimeSinceStartup = 0;
            Time.timeScale = 1;
            Application.loadedLevelName = "";
            PlayerPrefs.DeleteAll();
            Frame(0);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b)
                        found.Add(b);
            return found;
        }

        static bool Runs(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.active;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Runs(b))
                    b.Send(message);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float realtimeSinceStartup;
        public static float timeScale = 1;
        public static int frameCount;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Holds this frame's input; Host clears it when the frame ends.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static KeyCode keyUp;
        public static bool mouseButton;
        public static Vector3 mousePosition;
        public static string inputString = "";

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key == keyUp;
        }

        public static bool GetMouseButton(int button)
        {
            return mouseButton;
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";

        /// <summary>Destroys every object that DontDestroyOnLoad does not keep, at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            foreach (GameObject go in GameObject.all)
                if (!go.Kept)
                    Object.Destroy(go);
        }

        /// <summary>Hands the address to the desktop's URL handler.</summary>
        public static void OpenURL(string url)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>Saves PlayerPrefs, as the engine does on quitting.</summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
