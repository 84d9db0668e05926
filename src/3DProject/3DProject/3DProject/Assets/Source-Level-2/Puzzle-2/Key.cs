using System;
using UnityEngine;

public class Key : MonoBehaviour {
	//Picking up key and destroying lock

	public float distance = 5f;
	public Transform Player, Cube;
	public GameObject Unlock;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Allows key to be picked up when near
		if (Math.Abs(Vector3.Distance (Player.position, Cube.position)) < distance && Input.GetKeyDown (KeyCode.E)) {
			// Removes Unlock when E is pressed within distance of Cube.
			Destroy(Unlock);
		}
	}
}
