/*
 * Sizes and anchors a GUITexture's pixelInset to the screen. Awake caches the texture and its
 * original inset and runs one pass. A pass scales from the original size by textureSizeMultiplier,
 * places the inset for the chosen alignment with y counted up from the bottom, and adds
 * pixelOffset. The help flags change this: isHelpBG also scales with screen size, isHelpButton
 * pins y near the top, and isItunesButton applies only the new size. With realtime on, FixedUpdate
 * repeats the pass.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
[ExecuteInEditMode]
public class ScreenDependentTexture : MonoBehaviour {
	public TextureAligment _textureAligment; 
	public Vector2 pixelOffset; 
	public bool realtime;
	
	public bool isHelpBG=false;
	public bool isHelpButton=false;
	public bool isItunesButton=false;
	
	public Vector2 textureSizeMultiplier = Vector2.one;
	
	private GUITexture texture;
	private bool rectExecuted;
	private Rect basicRect;
	
	void Awake()
	{
		texture = gameObject.GetComponent<GUITexture>();
		basicRect = texture.pixelInset;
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

		//------------------------------
		
		if(textureSizeMultiplier.x != 1 || textureSizeMultiplier.y != 1 || realtime)
		{
			Rect _rect=new Rect();
			_rect.x=texture.pixelInset.x;
			_rect.y=texture.pixelInset.y;
			_rect.width = basicRect.width * textureSizeMultiplier.x;
			_rect.height = basicRect.height * textureSizeMultiplier.y;
			if(isHelpBG){
				// The help background grows with the screen. On a 1000x800 screen the width factor
				// is 1 and the height factor is 1.2.
				_rect.width*=Screen.width*0.001f;
				_rect.height*=Screen.height*0.0015f;
			}
			texture.pixelInset = _rect;
		}

		//------------------------------
		
		Rect rect = new Rect();
	

		rect.width = texture.pixelInset.width;
		rect.height = texture.pixelInset.height;
		
		if(!isItunesButton)
		{
			switch(_textureAligment)
			{
				case TextureAligment.upperLeft:
					rect.x = 0;
					// Top edge: on a 480-high screen, a 100-high inset starts at y = 380.
					rect.y = Screen.height-texture.pixelInset.height;
					break;
				case TextureAligment.upperRight:
					rect.x = Screen.width - texture.pixelInset.width;
					rect.y = Screen.height-texture.pixelInset.height;
					break;
				case TextureAligment.upperCenter:
					rect.x = Screen.width*0.5f - texture.pixelInset.width*0.5f;
					rect.y = Screen.height-texture.pixelInset.height;
					break;
				
				case TextureAligment.middleLeft:
					rect.x = 0;
					rect.y = Screen.height*0.5f - texture.pixelInset.height*0.5f;
					break;
				case TextureAligment.middleRight:
					rect.x = Screen.width - texture.pixelInset.width;
					rect.y = Screen.height*0.5f - texture.pixelInset.height*0.5f;
					break;
				case TextureAligment.middleCenter:
					rect.x = Screen.width*0.5f - texture.pixelInset.width*0.5f;
					rect.y = Screen.height*0.5f - texture.pixelInset.height*0.5f;
					break;
					
				case TextureAligment.lowerLeft:
					rect.y = 0;
					rect.x = 0;
					break;
				case TextureAligment.lowerRight:
					rect.y = 0;
					rect.x = Screen.width - texture.pixelInset.width;
					break;
				case TextureAligment.lowerCenter:
					rect.y = 0;
					// Centred horizontally: on an 800-wide screen, a 200-wide inset gets x = 300.
					rect.x = Screen.width*0.5f - texture.pixelInset.width*0.5f;
					break;
			}
		}
		
		if(pixelOffset.x != 0 || pixelOffset.y != 0 || realtime)
		{
			rect.x+=pixelOffset.x;
			rect.y+=pixelOffset.y;
			if(isHelpButton)
			{
				// Set only when this branch runs, which needs a nonzero pixelOffset or realtime.
				// It then overrides both the alignment and the offset, putting the help button at
				// 90% of the screen height, for example y = 432 on a 480-high screen.
				rect.y=Screen.height-Screen.height*0.1f;
			}
		}
		
		if(!isItunesButton)
		{
			texture.pixelInset = rect;
		}
		else
		{
			// Keeps the inset's current x and y and takes only the computed size, so neither
			// alignment nor pixelOffset moves this button.
			Rect iRect=texture.pixelInset;
			iRect.width=rect.width;
			iRect.height=rect.height;
			texture.pixelInset=iRect;
		}
		
		rectExecuted = true;
	}
}
