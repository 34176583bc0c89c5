/*
 * Sizes and places a TextField's GUI rect against the screen edges. Awake stores the field's
 * starting rect and runs one pass. A pass optionally scales the size by textureSizeMultiplier,
 * sets x and y for the chosen alignment, and adds pixelOffset. With realtime on, FixedUpdate
 * repeats the pass so the rect follows screen size changes. Scaling always starts from the stored
 * rect, so repeated passes do not compound.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScreenDependentRect : MonoBehaviour {
	public TextureAligment _textureAligment; 
	public Vector2 pixelOffset; 
	public Vector2 textureSizeMultiplier = Vector2.one;
	public bool realtime;
	
	public TextField texture;
	
	private bool rectExecuted;
	private Rect basicRect;
	
	void Awake()
	{
		basicRect = texture.rect;
		ExecuteRectMod();
	}
	
	void FixedUpdate()
	{
		// rectExecuted becomes true only at the end of a full pass, so FixedUpdate waits until
		// Awake's pass has finished.
		if(realtime && rectExecuted)
			ExecuteRectMod();
	}
	
	void ExecuteRectMod()
	{
		rectExecuted = false;

		//------------------------------
		
		if(textureSizeMultiplier.x != 1 || textureSizeMultiplier.y != 1 || realtime)
		{
			Rect _rect = new Rect();
			_rect.x = texture.rect.x;
			_rect.y = texture.rect.y;
			_rect.width = basicRect.width * textureSizeMultiplier.x;
			_rect.height = basicRect.height * textureSizeMultiplier.y;
			
			texture.rect = _rect;
		}

		//------------------------------
		
		
		Rect rect = new Rect();

		rect.width = texture.rect.width;
		rect.height = texture.rect.height;
		
		switch(_textureAligment)
		{
			case TextureAligment.upperLeft:
				rect.x = 0;
				// GUI rects count y from the top.
				rect.y = 0;
				break;
			case TextureAligment.upperRight:
				rect.x = Screen.width - texture.rect.width;
				rect.y = 0;
				break;
			case TextureAligment.upperCenter:
				// Centred horizontally: on an 800-wide screen, a 200-wide rect gets x = 400 - 100
				// = 300.
				rect.x = Screen.width*0.5f - texture.rect.width*0.5f;
				rect.y = 0;
				break;
			
			case TextureAligment.middleLeft:
				rect.x = 0;
				rect.y = Screen.height*0.5f - texture.rect.height*0.5f;
				break;
			case TextureAligment.middleRight:
				rect.x = Screen.width - texture.rect.width;
				rect.y = Screen.height*0.5f - texture.rect.height*0.5f;
				break;
			case TextureAligment.middleCenter:
				rect.x = Screen.width*0.5f - texture.rect.width*0.5f;
				rect.y = Screen.height*0.5f - texture.rect.height*0.5f;
				break;
			
			case TextureAligment.lowerLeft:
				// Bottom edge: on a 480-high screen, a 100-high rect gets y = 380.
				rect.y = Screen.height-texture.rect.height;
				rect.x = 0;
				break;
			case TextureAligment.lowerRight:
				rect.y = Screen.height-texture.rect.height;
				rect.x = Screen.width - texture.rect.width;
				break;
			case TextureAligment.lowerCenter:
				rect.y = Screen.height-texture.rect.height;
				rect.x = Screen.width*0.5f - texture.rect.width*0.5f;
				break;
		}
		
		// Added after alignment, so the offset moves the rect away from its anchor point. Positive
		// y moves it down, because y counts from the top.
		if(pixelOffset.x != 0 || pixelOffset.y != 0  || realtime)
		{
			rect.x += pixelOffset.x;
			rect.y += pixelOffset.y;
		}
		
		texture.rect = rect;
		
		rectExecuted = true;
	}
}
