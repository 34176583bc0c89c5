/*
 * Fades a set of GUITextures and GUITexts together over fadeTime seconds. FadeIn activates the
 * object and ramps the alpha up, while FadeOut ramps it down and Update deactivates the object at
 * zero. FadeOut leaves fadingIn set, so a fade-out requested during a fade-in begins only after
 * the fade-in completes.
 */
using UnityEngine;

public class TutorialFade : MonoBehaviour
{
	public float fadeTime = 1;
	
	float transparency;
	bool fadingIn;
	bool fadingOut;

	public GUITexture[] guiTextures;
	public GUIText[] guiTexts;

	
	void Awake()
	{ 
		transparency = 0;

	}
	
	public void FadeIn()
	{
		gameObject.SetActiveRecursively(true);
		fadingIn = true; 
		fadingOut = false;
	}
	
	public void FadeOut()
	{ 
		if(!gameObject.active)
			return;
		
		fadingOut = true;
	}
	
	
	void Update()
	{
		if (fadingIn)
		{
			transparency+= Time.deltaTime;
			if (transparency >= fadeTime) 
			{
				transparency = fadeTime;
				fadingIn = false;
			}

			foreach(GUITexture t in guiTextures )
			{
				Color c = t.color;
				// Textures peak at alpha 0.5 while texts peak at 1, so halfway through fadeTime
				// they sit at 0.25 and 0.5.
				c.a = 0.5f*( transparency/ fadeTime);
				t.color = c;
			}

			foreach(GUIText t in guiTexts )
			{
				Color c = t.material.color;
				c.a = 1f*( transparency/ fadeTime);
				t.material.color = c;
			}
		}
		else if (fadingOut)
		{
			transparency-= Time.deltaTime;
			if (transparency <= 0) 
			{
				transparency = 0;
				fadingOut = false;
				gameObject.SetActiveRecursively(false);
			}
			
			foreach(GUITexture t in guiTextures )
			{
				Color c = t.color;
				c.a = 0.5f*( transparency/ fadeTime);
				t.color = c;
			}
			
			foreach(GUIText t in guiTexts )
			{
				Color c = t.material.color;
				c.a = 1f*( transparency/ fadeTime);
				t.material.color = c;
			}
		}
	}
}
