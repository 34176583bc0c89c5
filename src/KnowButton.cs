/*
 * Tutorial button that, after the base click handling, jumps the tutorial straight to path
 * selection.
 */
using UnityEngine;

[RequireComponent (typeof( GUITexture))]
public class KnowButton : ContinousButton {

	// Use this for initialization
	public override void Start () 
    {
        base.Start();	
	}

    public override void onClick()
    {
        base.onClick();
        TutorialNew.instance.JumpToPathSelection();
    }
}
