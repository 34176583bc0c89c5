/*
 * Makes sure the "Lang" preference exists, defaulting it to -1, and switches to English unless the
 * stored id is -1 or 1. It then refreshes Dict.
 */
using UnityEngine;

public class forceLanguage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	Debug.Log("Before setting Current language id: " + PlayerPrefs.GetInt("Lang"));
		
		if(!PlayerPrefs.HasKey("Lang"))
		PlayerPrefs.SetInt("Lang", -1);

		if(PlayerPrefs.GetInt("Lang")!= -1 && PlayerPrefs.GetInt("Lang") != 1)
			Saver.SetLang("EN");
		
		Dict.RefreshDict();
		Debug.Log("Current language id: " + PlayerPrefs.GetInt("Lang"));
		
	}
}
