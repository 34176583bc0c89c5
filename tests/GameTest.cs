using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on an empty engine and builds objects as a level holds them.</summary>
public class GameTest
{
    protected const float Frame = 0.02f;

    public GameTest()
    {
        Host.Reset();
        Dict.RefreshDict();
    }

    /// <summary>A new object with the component; set runs before Awake, as a level's fields are.</summary>
    protected static T Make<T>(string name, GameObject parent = null, System.Action<T> set = null) where T : Component
    {
        GameObject go = new GameObject(name);
        go.active = false;
        if (parent)
        {
            go.transform.parent = parent.transform;
        }
        T component = go.AddComponent<T>();
        if (set != null)
        {
            set(component);
        }
        go.active = true;
        return component;
    }

    protected static void Run(float seconds)
    {
        for (int frames = (int)System.Math.Round(seconds / Frame); frames > 0; frames--)
        {
            Host.Frame(Frame);
        }
    }

    protected static void Tap(Vector2 position)
    {
        Host.Touch(position, TouchPhase.Began);
        Host.Frame(Frame);
        Host.Touch(position, TouchPhase.Ended);
        Host.Frame(Frame);
    }

    protected static Vector2 Centre(GUITexture texture)
    {
        Rect inset = texture.pixelInset;
        return new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2);
    }

    protected static Vector2 OnScreen(Component component)
    {
        return Camera.mainCamera.WorldToScreenPoint(component.transform.position);
    }

    protected static Camera MakeCamera()
    {
        Camera camera = Make<Camera>("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        return camera;
    }
}
