/*
 * A level's GUI state: while paused, time stands still.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour
{
    public static GUIScript instance;
    private bool paused;

    public bool isPaused
    {
        get { return paused; }
        set
        {
            paused = value;
            Time.timeScale = paused ? 0f : 1f;
        }
    }

    private void Awake()
    {
        instance = this;
    }
}
