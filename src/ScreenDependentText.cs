/*
 * Anchors a GUIText by setting its pixelOffset to the screen point for the chosen alignment plus
 * pixelOffset. This runs once in Awake and, with realtime on, in each FixedUpdate after that first
 * pass. Unlike the rect version, y here counts up from the bottom, so the upper alignments use
 * Screen.height.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
[RequireComponent(typeof(GUIText))]
public class ScreenDependentText : MonoBehaviour {
	public TextureAligment _textureAligment; 
	public Vector2 pixelOffset; 
	public bool realtime;
	
	private GUIText text;
	private bool rectExecuted;
	
	private Vector2 basicOffset;
	
	void Awake()
	{
		ExecuteRectMod();
	}
	
	void FixedUpdate()
	{
		if(realtime && rectExecuted)
			ExecuteRectMod();
	}
	
	void ExecuteRectMod()
	{
		rectExecuted = false;
		
		
		Vector2 offset = Vector2.zero;
		
		switch(_textureAligment)
		{
		case TextureAligment.upperLeft:
			offset.x = 0;
			offset.y = Screen.height;
			break;
		case TextureAligment.upperRight:
			offset.x = Screen.width;
			offset.y = Screen.height;
			break;
		case TextureAligment.upperCenter:
			offset.x = Screen.width*0.5f;
			offset.y = Screen.height;
			break;
			
		case TextureAligment.middleLeft:
			offset.x = 0;
			offset.y = Screen.height*0.5f;
			break;
		case TextureAligment.middleRight:
			offset.x = Screen.width;
			offset.y = Screen.height*0.5f;
			break;
		case TextureAligment.middleCenter:
			// On an 800x480 screen, middle centre gives (400, 240).
			offset.x = Screen.width*0.5f;
			offset.y = Screen.height*0.5f;
			break;
			
		case TextureAligment.lowerLeft:
			offset.y = 0;
			offset.x = 0;
			break;
		case TextureAligment.lowerRight:
			offset.y = 0;
			// On an 800x480 screen, lower right gives (800, 0).
			offset.x = Screen.width;
			break;
		case TextureAligment.lowerCenter:
			offset.y = 0;
			offset.x = Screen.width*0.5f;
			break;
		}
		
		if(pixelOffset.x != 0 || pixelOffset.y != 0)
		{
			offset.x += pixelOffset.x ;
			offset.y += pixelOffset.y;
		}
		
		// Written to the GUIText found through the component's guiText property.
		guiText.pixelOffset = offset;
		rectExecuted = true;
	}
}
