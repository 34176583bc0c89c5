using UnityEngine;
/// <summary>
/// Shifts every child GUITexture and GUIText up by a share of maxShift, tracking the applied shift
/// so moves are relative.
/// </summary>
public class ScrollWindow : MonoBehaviour {
	GUITexture[] children; // przemierzam wszystkie dzieci - wszystkie GUITexture jakie uda się znaleść
	GUIText[] textChildren;
	int currentShift;
	public int maxShift=100; //maksymalne przesunięcie
	
	void Start () {
		// Children are gathered once; ones added later will not scroll.
		children = GetComponentsInChildren<GUITexture>();
		textChildren = GetComponentsInChildren<GUIText>();
		currentShift = 0;
	}
	
	void moveChildrenVertically (int y) {
		foreach(GUITexture child in children) {
			Rect rect = child.pixelInset; 
			rect.y += y; //przesuwam po Y
			child.pixelInset = rect;
		}
		
		foreach(GUIText child in textChildren) { //przesunięcie tekstu
			Vector2 v=child.pixelOffset;
			v.y+=y;
			child.pixelOffset=v;
		}
	}
	
	public void move (float pos) { //pos= przemieszczenie paska 0 - na dole 1 - na górze
		// Truncated to whole pixels; e.g. pos 0.5 with maxShift 100 gives 50.
		int newShift = (int)(pos * maxShift);  //maxShift jest wartość maksymalnego przesunięcia
		if(newShift == currentShift) return; //brak przesunięcia
		
		// Only the difference is applied, so repeated calls with the same pos do nothing.
		moveChildrenVertically(newShift-currentShift); //jeśli jest przesunięcie, to muszę je obliczyć
		currentShift = newShift; //nowe przesunięcie ustalone
	}
}
