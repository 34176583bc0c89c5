/*
 * Draws an editable IMGUI text box in rect using popupSkin. The typed value, up to maxLength
 * characters, is kept in textValue.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextField : MonoBehaviour {
	public string textValue = "EMPTY";
	public int maxLength=25;
	public Rect rect = new Rect(10,10,200,200);
	public GUISkin popupSkin;
	
	void OnEnable ()
	{
		// Each time the component is enabled, prefills the box with GetNameFromGC's player name
		// when one is set.
		if(GetNameFromGC.instace && GetNameFromGC.instace.playerName!=null && GetNameFromGC.instace.playerName!=string.Empty)
			textValue=GetNameFromGC.instace.playerName;
	}
	
	void OnGUI () {
		GUI.skin = popupSkin;
		textValue=GUI.TextField (rect, textValue,maxLength);		
	}
}
