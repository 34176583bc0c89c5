/*
 * One of three settings tabs: checking it clears the two other tabs and shows its image. It always
 * ends checked, so clicking it again never unchecks it.
 */
using UnityEngine;

public class TabButton : CheckBoxButton {
	
	public Texture2D image;
	public GUITexture texture;
	public TabButton tb1;
	public TabButton tb2;
	
	public override void onClick()
	{
		base.onClick ();
		
		if(state)
		{
			if(tb1.state == true)
			{
				tb1.state = false;
			}
			
			if(tb2.state == true)
			{
				tb2.state = false;
			}
			
			texture.texture = image;
		}
		
		
		state = true;
	}
	
	private void Update()
	{
		if(state == false)
		{
			guiTexture.texture = standard1;
		}
		if(state == true)
		{
			guiTexture.texture = standard2;
		}
	}
}
