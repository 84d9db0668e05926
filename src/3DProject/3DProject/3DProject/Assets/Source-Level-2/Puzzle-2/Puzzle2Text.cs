/*
 * Shows each of four texts only while the player is within Length of its matching cube, hiding it
 * otherwise and hiding all four at start.
 */
using UnityEngine;

public class Puzzle2Text : MonoBehaviour {
	//Displays text of the cube
	public float Length = 2f;
	public Transform Player, RedCube, GreenCube, BlueCube, YellowCube;
	public GameObject Text1, Text2, Text3, Text4;


	// Use this for initialization
	void Start () {
		Text1.SetActive (false);
		Text2.SetActive (false);
		Text3.SetActive (false);
		Text4.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// The pairs are Text1 with red, Text2 with green, Text3 with blue and Text4 with yellow;
		// the test is strict, so being exactly Length away counts as far.
		if (Vector3.Distance (Player.position, RedCube.position) < Length) {
			Text1.SetActive (true);
		} else {
			Text1.SetActive (false);
		}
		if (Vector3.Distance (Player.position, GreenCube.position) < Length) {
			Text2.SetActive (true);
		} else {
			Text2.SetActive (false);
		}
		if (Vector3.Distance (Player.position, BlueCube.position) < Length) {
			Text3.SetActive (true);
		} else {
			Text3.SetActive (false);
		}
		if (Vector3.Distance (Player.position, YellowCube.position) < Length) {
			Text4.SetActive (true);
		} else {
			Text4.SetActive (false);
		}
	}
}
