using UnityEngine;

[System.Serializable]
public class myManualChooser : MonoBehaviour {

	public GameObject ENG;
	
	
	// Update is called once per frame
	void Update () {
	}
	
	
	
	
	

}
