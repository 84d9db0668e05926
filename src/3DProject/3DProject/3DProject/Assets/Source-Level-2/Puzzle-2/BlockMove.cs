using System;
using UnityEngine;

public class BlockMove : MonoBehaviour {
	//Push block forward and delete objects associated with block
	public float Distance = 2f;
	public float KeyDistance = 3f;
	public Transform Player, Key, Cube;
	public GameObject Audio, Text, TextDetector;
	public bool Next;
	/// <summary>
	/// Used as flags holding 0 or 1; alive and Activated make each step fire once.
	/// </summary>
	float alive, unlocked, Activated;


	// Use this for initialization
	void Start () {
		Audio.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		//Unlocks block when picking up key
		if (alive == 0.0f && Math.Abs(Vector3.Distance (Player.position, this.Key.position)) < KeyDistance & Input.GetKeyDown (KeyCode.E)) {
			unlocked = 1;
			alive = 1;
		}
		// Next stays true afterwards and is read every frame by NewPath, NextStage and OpenDoor.
		if (Vector3.Distance (Player.position, Cube.position) < Distance & Input.GetKeyDown(KeyCode.E) & unlocked == 1.0f & Activated == 0.0f) {
			Audio.SetActive (true);
			Activated = 1;
			Next = true;
			Text.SetActive (false);
			TextDetector.SetActive (false);
		}
	}
}
