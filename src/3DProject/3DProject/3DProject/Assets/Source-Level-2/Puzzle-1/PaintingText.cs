using UnityEngine;

public class PaintingText : MonoBehaviour {
	//Displays painting text
	public float Distance = 2f;
	public Transform Player, Painting;
	public GameObject ReadText, Riddle, PlayerController;


	// Use this for initialization
	void Start () {
		//Sets objects not to show
		ReadText.SetActive (false);
		Riddle.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		bool over = true;
		//Displays the hovering text
		if (Vector3.Distance (Player.position, Painting.position) <= Distance & Riddle.activeInHierarchy != over) {
			ReadText.SetActive (true);
		} else {
			ReadText.SetActive (false);
		}
		//Closes tab
		if (Input.GetKeyDown (KeyCode.X) & Riddle.activeInHierarchy == over) {
			Riddle.SetActive (false);
			Time.timeScale = 1;
			PlayerController.GetComponent<Controller> ().enabled = true;
		}
		//Opens painting text tab
		if (Vector3.Distance (Player.position, Painting.position) <= Distance & Input.GetKeyDown (KeyCode.E) & Riddle.activeInHierarchy != over) {
			// Freezing time and disabling Controller keeps the player still while the riddle is
			// shown.
			Time.timeScale = 0;
			PlayerController.GetComponent<Controller> ().enabled = false;
			Riddle.SetActive (true);
			ReadText.SetActive (false);
		}
	}

}
