/*
 * Jumps to nextLevelName when Escape is released or the mouse is held over this GUITexture, by
 * storing the name in LevelToLoadContainer and starting the fade-and-load coroutine.
 */
using UnityEngine;

public class preLoaderSkipper : MonoBehaviour
{
	public string nextLevelName = "SlotsMenu";
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape) )
        {
			LoadNewLevel();
        }		
			

		if(Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition))
		{
			LoadNewLevel();
		}
		
	}
	
	
	void LoadNewLevel()
	{
		LevelToLoadContainer.instance.level = nextLevelName;
		
		StartCoroutine(MADwhiteFade.Instance.loadWithFadeIn());
	}
}
