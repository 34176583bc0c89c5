/*
 * In Awake, moves this GUIText's pixelOffset once to positionToCast projected into screen pixels
 * by the main camera. The conversion to Vector2 drops z.
 */
using UnityEngine;

[RequireComponent(typeof(GUIText))]
[ExecuteInEditMode]
public class ScreenDependentWorldPointToGUIText : MonoBehaviour {
	public Transform positionToCast;
	
	// Use this for initialization
	void Awake () {
		Vector2 offset = guiText.pixelOffset;
		Vector2 posWorld = Camera.mainCamera.WorldToScreenPoint(positionToCast.position);
		
		offset.x = posWorld.x;
		offset.y = posWorld.y;
		
		guiText.pixelOffset = offset;
	}
}
