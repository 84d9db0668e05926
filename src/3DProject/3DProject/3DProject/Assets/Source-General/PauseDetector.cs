using UnityEngine;

public class PauseDetector : MonoBehaviour {
	public GameObject PauseScreen, Player;

	// Use this for initialization
	void Start () {
		// Starts unpaused so the first Escape press opens the menu.
		PauseScreen.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Pause ();
		}

	}
	
	/// <summary>
	/// timeScale 0 stops deltaTime-based movement. Mouse look does not use deltaTime, so Controller
	/// is disabled as well.
	/// </summary>
	public void Pause(){
		//UnPausing
		if (PauseScreen.activeInHierarchy == true) {
			PauseScreen.SetActive (false);
			Time.timeScale = 1;
			Player.GetComponent<Controller>().enabled = true;
			//Pausing
		} else {
			PauseScreen.SetActive (true);
			Time.timeScale = 0;
			Player.GetComponent<Controller>().enabled = false;

		}
	}
}
