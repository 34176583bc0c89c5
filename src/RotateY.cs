/*
 * Spins the object each frame: speedY and speedZ turn it about the up and right axes scaled by
 * deltaTime, and speedX turns it about z per frame without deltaTime scaling.
 */
using UnityEngine;

public class RotateY : MonoBehaviour {

	public float speedY = 0;
	public float speedZ = 0;
	public float speedX = 0;
	
	void Update () {
		this.transform.RotateAround(Vector3.up, speedY * Time.deltaTime);
		this.transform.RotateAround(Vector3.right, speedZ * Time.deltaTime);
		this.transform.Rotate(0,0, speedX);
	}
}
