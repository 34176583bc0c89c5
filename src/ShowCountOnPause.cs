using UnityEngine;

public class ShowCountOnPause : MonoBehaviour {
	
	public GUIText Red;
	public GUIText Blue;
	public GUIText Green;
	LevelSpecieCounter counter;
	// Use this for initialization
	void Start () {
		counter = LevelSpecieCounter.instance;	
	}
	
	// Update is called once per frame
	void Update () {
		// Negative counts show as 0; the totals show unclamped.
		Red.text = (counter.red > 0 ? counter.red : 0) +"/"+ counter.all_red;
		Green.text = (counter.green > 0 ? counter.green : 0) +"/"+ counter.all_green;
		Blue.text = (counter.blue > 0 ? counter.blue : 0) +"/"+ counter.all_blue;
	}
}
