/*
 * Confirm button of the name popup. It resets the character when the slots-menu phase is past 1,
 * stores the typed name for the slot that opened the popup and flags a new game. It then lets that
 * slot load the main menu and hides the popup.
 */
using UnityEngine;
[RequireComponent (typeof(GUITexture))]
public class SaveButton : ContinousButton {
	
	public TextField textField;
	
	private Saver _saver;

    private PopUpNameCommponent popUpName;

    private GameObject parent;
	// Use this for initialization
	public override void Start () 
	{
        parent = transform.parent.gameObject;
        popUpName = parent.GetComponent<PopUpNameCommponent>();
		_saver = Saver.instance;
		base.Start();
	}
	
	public override void onTouchDown ()
	{
		base.onTouchDown ();
	}
	
	public override void onTouchUp ()
	{
		base.onTouchUp ();

	}
	
	public override void onClick ()
	{
		base.onClick();
        if (Character.instance.GetSlotsMenuPhase() <= 1)
        {
        }
        else
        {
            Character.instance.Reset();
        }
		_saver.SetName(textField.textValue, popUpName.slotButton.slotName);
		Head.instance.newGame = true;
		popUpName.slotButton.SetAsNonEmpty();
        parent.SetActiveRecursively(false);
	}
}
