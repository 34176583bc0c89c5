/*
 * After a 0.1 s wait, centres this GUITexture's pixelInset once on the point where the main camera
 * projects positionToCast onto the screen.
 */
using System.Collections;
using UnityEngine;
[ExecuteInEditMode]
[RequireComponent(typeof(GUITexture))]
public class ScreenDependentWorldPointToGUI : MonoBehaviour {
	public Transform positionToCast;
	
	IEnumerator Start () {
		yield return new WaitForSeconds(0.1f);
		Rect rect = guiTexture.pixelInset;
		
		Vector3 posWorld = Camera.mainCamera.WorldToScreenPoint(positionToCast.position);
		
		// Half the width and height are subtracted so that the inset's centre lands on the point,
		// not its corner.
		rect.x = posWorld.x-rect.width/2;
		rect.y = posWorld.y-rect.height/2;
		
		guiTexture.pixelInset = rect;
	}
}
