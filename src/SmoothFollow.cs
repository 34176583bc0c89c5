using UnityEngine;


public class SmoothFollow : MonoBehaviour {


	  
	Transform target;

	
	// Use this for initialization
	void Start () 
	{
		target = Head.instance.transform;
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		if (!target) return;
		
		Vector3 pos = target.position;

		pos.x+=1*Mathf.Sin(-0.78f*Time.realtimeSinceStartup);
		pos.y+=1*Mathf.Cos(-0.78f*Time.realtimeSinceStartup);
		
		pos.z =target.position.z -10;
		
		transform.position = pos;
	}
}
