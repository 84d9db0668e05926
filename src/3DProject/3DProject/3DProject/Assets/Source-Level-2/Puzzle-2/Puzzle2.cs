using UnityEngine;

public class Puzzle2 : MonoBehaviour {
	//Progresses based on pressing all 4 cubes once
	public float Length = 2f;
	public Transform Player, YellowCube, BlueCube, GreenCube, RedCube, Wall, WallEnd;
	public GameObject NextStageText, Noise, Text1, Text2, Text3, Text4, TextDetector;
	bool Step1, Step2, Step3, Step4, End;


	// Use this for initialization
	void Start () {
		//Sets variables as false
		Step1 = false;
		Step2 = false;
		Step3 = false;
		Step4 = false;
		End = false;
		NextStageText.SetActive (false);
		Noise.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// The order is yellow, blue, green, red, and each step requires all earlier ones.
		bool answer = true;

		//Progresses based on cube pressed
		if (Vector3.Distance (Player.position, YellowCube.position) < Length & Input.GetKeyDown (KeyCode.E)) {
			Step1 = true;
		}
		if (Vector3.Distance (Player.position, BlueCube.position) < Length & Step1 == answer & Input.GetKeyDown (KeyCode.E)) {
			Step2 = true;
		}
		if (Vector3.Distance (Player.position, GreenCube.position) < Length & Step1 == answer & Step2 == answer & Input.GetKeyDown (KeyCode.E)) {
			Step3 = true;
		}
		if (Vector3.Distance (Player.position, RedCube.position) < Length & Step1 == answer & Step2 == answer & Step3 == answer & Input.GetKeyDown (KeyCode.E)) {
			Step4 = true;
		}
		//Resets puzzle on failing
		if (Vector3.Distance (Player.position, BlueCube.position) < Length & !Step1 & Input.GetKeyDown (KeyCode.E)) {
			Step1 = false;
			Step2 = false;
			Step3 = false;
			Step4 = false;
		}
		if (Vector3.Distance (Player.position, GreenCube.position) < Length & Step1 == answer & !Step2 & Input.GetKeyDown (KeyCode.E)) {
			Step1 = false;
			Step2 = false;
			Step3 = false;
			Step4 = false;
		}
		if (Vector3.Distance (Player.position, RedCube.position) < Length & Step1 == answer & Step2 == answer & !Step3 & Input.GetKeyDown (KeyCode.E)) {
			Step1 = false;
			Step2 = false;
			Step3 = false;
			Step4 = false;
		}
		if (Vector3.Distance (Player.position, RedCube.position) < Length & Step1 == answer & !Step2 & !Step3 & Input.GetKeyDown (KeyCode.E)) {
			Step1 = false;
			Step2 = false;
			Step3 = false;
			Step4 = false;
		}
		//Proceeds to next stage of puzzle
		if (Step1 == answer & Step2 == answer & Step3 == answer & Step4 == answer) {
			Noise.SetActive (true);
			//Deleting cube text
			Text1.SetActive (false);
			Text2.SetActive (false);
			Text3.SetActive (false);
			Text4.SetActive (false);
			TextDetector.SetActive (false);
			if (End == false) {			
			// The wall lowers 1 unit per second. With WallEnd 5 units below and Length 2, it stops
			// after about 3 seconds.
			Wall.transform.Translate (0f, -1f * Time.deltaTime, 0f);
			NextStageText.SetActive (true);
			}
		}
		//Deletes detector when reaching the end of the next stage
		if (Vector3.Distance(Wall.position, WallEnd.position) <= Length)
		{
			End = true;		
		}
		//Deletes text when progressing
		if (End) {
			NextStageText.SetActive (false);
		}
	}
}
