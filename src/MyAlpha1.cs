/*
 * Each frame moves a time value by _time, starting from 1 on every enable, and sets the material
 * color named by pass to the lerp of startColor and endColor at that time. In pingPong mode the
 * direction reverses once time leaves 0..1.
 */
using UnityEngine;

public class MyAlpha1 : MonoBehaviour 
{
	public Color startColor;
	public Color endColor;
	public string pass;	
	
	private Color currColor;
	public bool pingPong;
	
	private bool pingPongSwitch;
	
	private float time = 1f;
	public float _time = 0.01f;
	
	
	void OnEnable() 
	{
		time = 1f;
	}
	
	void Update()
	{
		if(!pingPong)
		{
			time = time - _time;
		}
		else
		{
			if(!pingPongSwitch)
			{
				time = time - _time;
			}
			else
			{
				time = time + _time;
			}
		}
		
		if(time<0)
		{
			pingPongSwitch = true;
		}
		else if(time>1)
		{
			pingPongSwitch = false;
		}	 		
			
		
		// Lerp clamps time, so a run without pingPong settles at startColor.
		currColor = Color.Lerp (startColor, endColor, time);
		renderer.material.SetColor (pass, currColor);
	}
}
