/*
 * Runs a loading screen before switching to the level named in LevelToLoadContainer. Start picks a
 * background track by level name, hides the three dots and the text, and launches the Fading
 * coroutine. The coroutine advances state every delay seconds, Update raises the alpha of the
 * element matching that state, and finally the screen fades and the level loads.
 */
using UnityEngine;
using System.Collections;

public class LoaderScreen : MonoBehaviour {

	public GUITexture dot1;
	public GUITexture dot2;
	public GUITexture dot3;
	public GUITexture txt;
	
	
	int state = 0;
	
	public float fadeFactor = 0.01f;
	public float delay = 1f;
	
	void Start () 
	{
		// The inspector delay is doubled, so with the default 1 each wait lasts 2 seconds: state 4
		// arrives at about 8 seconds and the load at about 10.
		delay = delay *2;
		
		// MainMenu changes track only when track 3 is not already playing, while the other names
		// call changeBGM unconditionally. A level name not listed here leaves the music as it is.
		if(LevelToLoadContainer.instance.level == "MainMenu" && MADmusicPlayer.Instance.currentClip != 3)
		{
			MADmusicPlayer.Instance.changeBGM(3, 0.5f);
		}
		
		if(LevelToLoadContainer.instance.level == "GeneLab")
		{
			MADmusicPlayer.Instance.changeBGM(1, 0.5f);
		}
		
		
		
		
		if(LevelToLoadContainer.instance.level == "1- Life Guide")
		{
			MADmusicPlayer.Instance.changeBGM(9, 0.5f);
		}
		

		if(LevelToLoadContainer.instance.level == "2- You are what You eat")
		{
			MADmusicPlayer.Instance.changeBGM(2, 0.5f);
		}
		

		
		if(LevelToLoadContainer.instance.level == "3- You are not alone!")
		{
			MADmusicPlayer.Instance.changeBGM(8, 0.5f);
		}
		
		if(LevelToLoadContainer.instance.level == "4- Shore")
		{
			MADmusicPlayer.Instance.changeBGM(7, 0.5f);
		}
		
		


		if(LevelToLoadContainer.instance.level == "5- Lighted waters")
		{
			MADmusicPlayer.Instance.changeBGM(5, 0.5f);
		}


		
		if(LevelToLoadContainer.instance.level == "6- Beyond light and darkness")
		{
			MADmusicPlayer.Instance.changeBGM(10, 0.5f);
		}
		

		
		
		
		if(LevelToLoadContainer.instance.level == "7- The Deep")
		{
			MADmusicPlayer.Instance.changeBGM(0, 0.5f);
		}
		
		if(LevelToLoadContainer.instance.level == "8- Between worlds")
		{
			MADmusicPlayer.Instance.changeBGM(8, 0.5f);
		}
		
		if(LevelToLoadContainer.instance.level == "9- Without light in the tunnel")
		{
			MADmusicPlayer.Instance.changeBGM(1, 0.5f);
		}
		
		if(LevelToLoadContainer.instance.level == "10- Endless void")
		{
			MADmusicPlayer.Instance.changeBGM(4, 0.5f);
		}
		
		if(LevelToLoadContainer.instance.level == "11- Octury Deep")
		{
			MADmusicPlayer.Instance.changeBGM(6, 0.5f);
		}

		if(LevelToLoadContainer.instance.level == "12- Gially Lore")
		{
			MADmusicPlayer.Instance.changeBGM(1, 0.5f);
		}

		if(LevelToLoadContainer.instance.level == "13- Squidworm Void")
		{
			MADmusicPlayer.Instance.changeBGM(10, 0.5f);
		}			
				
		
		
		
		dot1.color = new Color(0,0,0,0);
		dot2.color = new Color(0,0,0,0);
		dot3.color = new Color(0,0,0,0);
		txt.color = new Color(0.4f,0.4f,0.4f,0);		

		// Set before the coroutine starts because WaitForSeconds runs on scaled time and would not
		// finish if timeScale had been left at 0.
		Time.timeScale = 1;
				
		StartCoroutine(Fading());		
	}
		
	void Update()
	{
		// While its state is current, an element's alpha grows by fadeFactor every frame and then
		// stays where it reached once state moves on. At the default 0.01, full alpha takes 100
		// frames.
		if( state==1 )
		{
			Color newColor = dot1.color;
			newColor.a = dot1.color.a +fadeFactor;
			dot1.color = newColor;
		}
		
		if( state==2 )
		{
			Color newColor = dot2.color;
			newColor.a = dot2.color.a +fadeFactor;
			dot2.color = newColor;
		}


		if( state==3 )
		{
			Color newColor = dot3.color;
			newColor.a = dot3.color.a +fadeFactor;
			dot3.color = newColor;
		}
		
		if( state==4 )
		{
			Color newColor = txt.color;
			newColor.a = txt.color.a +fadeFactor;
			txt.color = newColor;
		}
		
	}
	
	IEnumerator Fading()
	{		
		
		MADwhiteFade.Instance.fadeOUT();
				
		yield return new WaitForSeconds(delay);

		state = 1;		

		yield return new WaitForSeconds(delay);

		state = 2;
		
		yield return new WaitForSeconds(delay);
		
		state = 3;	


		yield return new WaitForSeconds(delay);
		
		state = 4;	
		
		
		// The white fade starts as the text appears, and the level loads one delay later.
		MADwhiteFade.Instance.fadeIN();
		

		yield return new WaitForSeconds(delay);
		
		Application.LoadLevel(LevelToLoadContainer.instance.level);
	}
		
	
}
