/*
 * Pause toggle that hides itself during the tutorial and also reacts to the Escape key. It mirrors
 * its checkbox state into GUIScript.isPaused and clears any notification when pausing.
 */
using UnityEngine;

[RequireComponent (typeof (GUITexture))]
public class PauseButton : CheckBoxButton {
	
	GUIScript guiScript;
	
	// Use this for initialization
    protected override void Start()
    {
        if (TutorialNew.instance)
        {
            gameObject.SetActiveRecursively(false);
        }
		base.Start ();
		guiScript = GUIScript.instance;
	}

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            onClick();
        }
    }
	
	public override void onClick ()
	{
		base.onClick();
        guiScript.isPaused = state;
        if (guiScript.isPaused && Notification.instance != null)
        {
            Notification.instance.ClearNotification();
        }
	}
}
