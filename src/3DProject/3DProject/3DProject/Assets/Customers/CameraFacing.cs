/*
 * Turns the object every frame to face the main camera, but only around the vertical axis.
 */
using UnityEngine;

public class CameraFacing : MonoBehaviour {

//Makes object face camera
	public Camera cameraToLookAt;

	void Awake () {
		cameraToLookAt = Camera.main;
	}

	void Update () {
		Vector3 v = cameraToLookAt.transform.position - transform.position;
		// The target is the camera's x and z at this object's height, so the object never tilts.
		v.x = v.z = 0.0f;
		transform.LookAt (cameraToLookAt.transform.position - v); 
	}
}
