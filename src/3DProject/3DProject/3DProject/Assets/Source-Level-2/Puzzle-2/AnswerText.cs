/*
 * Shows each of three texts only while the player is within Distance of its matching pedestal, and
 * hides all three at start.
 */
using UnityEngine;

public class AnswerText : MonoBehaviour {
	//Displays correct answer
	public float Distance = 2f;
	public Transform Player, Pedestal1, Pedestal2, Pedestal3;
	public GameObject Text1, Text2, Text3;


	// Use this for initialization
	void Start () {
		Text1.SetActive (false);
		Text2.SetActive (false);
		Text3.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

			// Each check is separate, so overlapping ranges can show several texts at once; being
			// exactly Distance away still counts as near.
			if (Vector3.Distance (Player.position, Pedestal1.position) <= Distance) {
				Text1.SetActive (true);
			} else {
				Text1.SetActive (false);
			}
			if (Vector3.Distance (Player.position, Pedestal2.position) <= Distance) {
				Text2.SetActive (true);
			} else {
				Text2.SetActive (false);
			}
			if (Vector3.Distance (Player.position, Pedestal3.position) <= Distance) {
				Text3.SetActive (true);
			} else {
				Text3.SetActive (false);
			}





	}
}
