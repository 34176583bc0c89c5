/*
 * Every frame, sets "_TintColor" on the materials of all child mesh renderers, collected once in
 * Start, by lerping between colorEnd and colorStart with a factor from Mathf.PingPong over
 * Time.time.
 */
using UnityEngine;

public class MyAlpha : MonoBehaviour {
	
	private MeshRenderer[] meshRenderers;
	
	public Color colorStart = Color.black;
	public Color colorEnd = Color.white;
	
	public float duration = 1.0F;
	
	private Color myTransparent = new Color(0,0,0,0);
	
	
	void Start() {
		meshRenderers = GetComponentsInChildren<MeshRenderer>();
		
		myTransparent = new Color(0,0,0,0);
	}
	
	void Update() {
		
		foreach(MeshRenderer meshRenderer in meshRenderers)
		{	
			// PingPong keeps its value within 0..duration, so the factor is value divided by
			// duration. For example, with duration 2 at Time.time 3, PingPong gives 1 and lerp is
			// 0.5.
			if( Mathf.PingPong(Time.time, duration) < duration )
			{
				
				
				float lerp = Mathf.PingPong(Time.time, duration) / duration;
	        	meshRenderer.material.SetColor("_TintColor", Color.Lerp(colorEnd, colorStart, lerp));
			}
			
			if( Mathf.PingPong(Time.time, duration) > duration )
			{
				
				
				float lerp = Mathf.PingPong(Time.time, duration) / duration;
	        	meshRenderer.material.SetColor("_TintColor", Color.Lerp(colorStart, colorEnd, lerp));
			}
			
			//transparent
			if( Mathf.PingPong(Time.time, duration) >= duration*2 )
			{
				meshRenderer.material.SetColor("_TintColor", myTransparent);
			}
				
		}
	}
	
}
