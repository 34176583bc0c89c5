/*
 * Wipes saved progress and the character state, then loads the LOADER scene directly, without the
 * fade, with MainMenu as its target.
 */
using UnityEngine;

[RequireComponent (typeof(GUITexture))]
public class ResetButton :ContinousButton {
	
	
	// Use this for initialization
	public override void Start () 
	{
		base.Start();
	}
	
	public override void onClick ()
	{
		Head.instance.ResetData();
        Character.instance.Reset();
		LevelToLoadContainer.instance.level = "MainMenu";
		Application.LoadLevel ("LOADER");
	}
}
