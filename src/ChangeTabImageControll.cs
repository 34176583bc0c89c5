/*
 * On each enable, gives the tab the accelerometer or finger image according to the saved control
 * setting.
 */
using UnityEngine;

public class ChangeTabImageControll : MonoBehaviour {
	
	public TabButton tabButton;
	
	public Texture2D acc;
	public Texture2D finger;
	void OnEnable()
	{
		if(Saver.instance.GetAccelerometer())
		{
			tabButton.image = acc;
			tabButton.texture.texture = acc;
		}
		else
		{
			tabButton.image = finger;
			tabButton.texture.texture = finger;
		}
	}
}
