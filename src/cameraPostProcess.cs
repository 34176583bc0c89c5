/*
 * Adds a GlowEffect and a MotionBlur to this camera object once, at start, finding their shaders
 * by name and giving them fixed settings, including a glow tint copied from glowTintColor.
 */
using UnityEngine;

public class cameraPostProcess : MonoBehaviour {
	
	GlowEffect ge;
	MotionBlur mb;
	
	public Color glowTintColor = Color.white;
	
	
	// Use this for initialization
	void Start () 
	{
		ge = gameObject.AddComponent<GlowEffect>();
		ge.compositeShader = 	Shader.Find( "Hidden/GlowCompose" );
		ge.blurShader = 			Shader.Find( "Hidden/GlowConeTap" );
		ge.downsampleShader = 	Shader.Find( "Hidden/Glow Downsample");
		ge.glowIntensity = 1.2f;
		ge.blurIterations = 3;
		ge.blurSpread= 1;
		ge.glowTint = glowTintColor;
		ge.enabled = true;
		
		mb = gameObject.AddComponent<MotionBlur>();
		mb.shader = Shader.Find("Hidden/MotionBlur");
		mb.blurAmount=0.2f;
	}
}
