/*
 * Keeps this object active only while no language has been saved.
 */
using UnityEngine;

public class CheckIfLangIsSet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		gameObject.SetActiveRecursively(!Saver.IsLangSet());
	}

}
