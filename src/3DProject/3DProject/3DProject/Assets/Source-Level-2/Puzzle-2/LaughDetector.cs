using System;
using UnityEngine;

public class LaughDetector : MonoBehaviour {
	//Plays cackle when near audio trigger

	public float distance = 2f;
	public Transform Player, AudioDetector;
	public GameObject Audio;
	bool Activated;

	// Use this for initialization
	void Start () {
		Audio.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		//Activates when near
		if (!Activated){
			// Activated makes this trigger once; the audio object is never switched off here.
			if(Math.Abs (Vector3.Distance (Player.position, AudioDetector.position)) < distance){
			//Plays sound
			Audio.SetActive (true);
			Activated = true;
		}
	}

}
}
