using UnityEngine;

public class PedestalNoise : MonoBehaviour {
	//Plays noise when clicking pedestal
	public GameObject Audio, Text1, Text2, Text3, Text4;

	// Use this for initialization
	void Start () {
		Audio.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// E restarts the sound while any one of the four texts is shown.
		bool Active = true;
		//Plays audio based on text diplayed
		if (Text1.activeInHierarchy == Active & Input.GetKeyDown (KeyCode.E)) {
			// Turning the object off and on again restarts its sound on each press.
			Audio.SetActive (false);
			Audio.SetActive (true);
		}
		if (Text2.activeInHierarchy == Active & Input.GetKeyDown (KeyCode.E)) {
			Audio.SetActive (false);
			Audio.SetActive (true);
		}
		if (Text3.activeInHierarchy == Active & Input.GetKeyDown (KeyCode.E)) {
			Audio.SetActive (false);
			Audio.SetActive (true);
		}
		if (Text4.activeInHierarchy == Active & Input.GetKeyDown (KeyCode.E)) {
			Audio.SetActive (false);
			Audio.SetActive (true);
		}
	}
}
