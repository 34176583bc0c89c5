/*
 * Grows the object's local scale on each axis at that axis's speed until it reaches the captured
 * scale times scaleFactor, then, with pingPong, shrinks it back to the captured scale. Awake
 * captures the scale once, and OnEnable restores it and clears the progress flags, so each enable
 * replays the animation. For each axis, done[] marks the grow phase as finished and x/y/zDone
 * marks the whole axis as finished. With selfDestruct, the object is destroyed once all three axes
 * are finished.
 */
using UnityEngine;

public class MyScale : MonoBehaviour {

	private Vector3 StartingScale;
	public bool pingPong;
	private bool[] done = new bool[3];
	private bool xDone = false;
	private bool yDone = false;
	private bool zDone = false;
	public bool selfDestruct = false;
	
	private Vector3 initializedScale;
	
	public float speedX = 1.0f;
	public float speedY = 1.0f;
	public float speedZ = 1.0f;
	
	public Vector3 scaleFactor = Vector3.one;
	
	void Awake()
	{
		initializedScale = transform.localScale;
	}
	
	void OnEnable(){
		// Restoring from the Awake copy, instead of reading localScale again, keeps a re-enabled
		// object from starting at the enlarged scale it was left at.
		StartingScale = initializedScale;
		transform.localScale = initializedScale;
		done[0] = false;
		done[1] = false;
		done[2] = false;
		
		xDone = false;
		yDone = false;
		zDone = false;
	}
	
	void Update () {
		
		if(xDone==false)
		{
			// Each axis calls scaleFnc until it returns true, then either finishes on the next
			// frame or calls scaleBackFnc. scaleBackFnc returns true while shrinking and false on
			// arrival. done[0] turns false again at that point, but xDone, set inside
			// scaleBackFnc, stops the cycle after one pass.
			if(done[0]==false)
				done[0]=scaleFnc(StartingScale.x,scaleFactor.x,speedX,"x");
			else
			{
				if(pingPong)
					done[0]=scaleBackFnc(StartingScale.x,scaleFactor.x,speedX,"x");
				else
					xDone=true;
			}
		}
		if(yDone==false)
		{
			if(done[1]==false)
				done[1]=scaleFnc(StartingScale.y,scaleFactor.y,speedY,"y");
			else
			{
				if(pingPong)
					done[1]=scaleBackFnc(StartingScale.y,scaleFactor.y,speedY,"y");
				else
					yDone=true;
			}
		}
		if(zDone==false)
		{
			if(done[2]==false)
				done[2]=scaleFnc(StartingScale.z,scaleFactor.z,speedZ,"z");
			else
			{
				if(pingPong)
					done[2]=scaleBackFnc(StartingScale.z,scaleFactor.z,speedZ,"z");
				else
					zDone=true;
			}
		}
		// Destruction waits for all three axes to finish. Without selfDestruct the component stays
		// idle until it is enabled again.
		if(selfDestruct && xDone && yDone && zDone)
			Destroy(gameObject);
	}
	
	/// <summary>
	/// The os string selects the axis, which grows by spd × deltaTime and is clamped at initScale ×
	/// scaleFctr. For example, start 1, factor 2 and speed 1 reach 2 after one second, about 60
	/// frames at 60 fps. A factor at or below 1 meets the target on the first frame.
	/// </summary>
	private bool scaleFnc(float initScale, float scaleFctr, float spd, string os)
	{
		bool retVal = false;
		if(os=="x")
		{
			transform.localScale += new Vector3(spd*Time.deltaTime,0,0);
			if(transform.localScale.x >= initScale*scaleFctr)
			{
				Vector3 temp = this.transform.localScale;
				temp.x =initScale*scaleFctr;
				this.transform.localScale =temp;
				retVal= true;
			}
		}
		if(os=="y")
		{
			transform.localScale += new Vector3(0,spd*Time.deltaTime,0);
			if(transform.localScale.y >= initScale*scaleFctr)
			{
				Vector3 temp = this.transform.localScale;
				temp.y =initScale*scaleFctr;
				this.transform.localScale =temp;
				retVal= true;
			}
		}
		if(os=="z")
		{
			transform.localScale += new Vector3(0,0,spd*Time.deltaTime);
			if(transform.localScale.z >= initScale*scaleFctr)
			{
				Vector3 temp = this.transform.localScale;
				temp.z =initScale*scaleFctr;
				this.transform.localScale =temp;
				retVal= true;
			}
		}
		return retVal;
	}
	
	/// <summary>
	/// Negates spd so the same step shrinks the axis, clamps the axis at initScale, and marks the
	/// axis finished on arrival. The inverted return value keeps done[] true while the axis is
	/// still shrinking.
	/// </summary>
	private bool scaleBackFnc(float initScale, float scaleFctr, float spd, string os)
	{
		bool retVal =true;
		spd = -spd;
		if(os=="x")
		{
			transform.localScale += new Vector3(spd*Time.deltaTime,0,0);
			if(transform.localScale.x <= initScale)
			{
				Vector3 temp = this.transform.localScale;
				temp.x =initScale;
				this.transform.localScale =temp;
				retVal=false;
				xDone=true;
			}
		}
		if(os=="y")
		{
			transform.localScale += new Vector3(0,spd*Time.deltaTime,0);
			if(transform.localScale.y <= initScale)
			{
				Vector3 temp = this.transform.localScale;
				temp.y =initScale;
				this.transform.localScale =temp;				
				retVal=false;
				yDone=true;
			}
		}
		if(os=="z")
		{
			transform.localScale += new Vector3(0,0,spd*Time.deltaTime);
			if(transform.localScale.z <= initScale)
			{
				Vector3 temp = this.transform.localScale;
				temp.z =initScale;
				this.transform.localScale =temp;				
				retVal=false;
				zDone=true;
			}
		}
		return retVal;
	}
}
