using UnityEngine;

public class preLoaderSkipperHider : MonoBehaviour
{
	public GameObject lang;
	public GameObject skip;
	public GameObject skipText;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		skip.active = !lang.active;
		skipText.active = !lang.active;
	}
}
