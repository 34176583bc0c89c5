/*
 * Fades the "_TintColor" alpha of the first child MeshRenderer's material over fadeTime seconds.
 * FadeIn activates the object and ramps the alpha up. FadeOut ramps it down from its current
 * level, and Update deactivates the object when it reaches zero.
 */
using UnityEngine;

public class FadeInFadeOut : MonoBehaviour
{
	public float fadeTime = 1;
	
	float transparency;
	bool fadingIn;
	bool fadingOut;
	Material mat;


	
	void Awake()
	{ 
		transparency = 0;
		
		mat = gameObject.GetComponentInChildren<MeshRenderer>().material;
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
		
		// FadeOut leaves fadingIn set, and Update tests fadingIn first, so a fade-out requested
		// during a fade-in begins only after the fade-in completes.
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

			Color c = mat.GetColor("_TintColor");
			// Alpha tops out at 0.5. For example, with fadeTime 2, one second in gives 0.5 × 0.5 =
			// 0.25.
			c.a = 0.5f*( transparency/ fadeTime);
			mat.SetColor("_TintColor", c);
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

			Color c = mat.GetColor("_TintColor");
			c.a =  0.5f*(transparency/ fadeTime);
			mat.SetColor("_TintColor", c);
		}
	}
	
}
