using UnityEngine;

public class PressE : MonoBehaviour {
	//Shows the press E text

	public float Distance = 3f;
	public Transform Player, Key;
	public GameObject Text;
	bool Alive;

	// Use this for initialization
	void Start () {
		Alive = true;
	}
	
	// Update is called once per frame
	void Update () {
		//Shows text
		if (Alive) {
			if (Vector3.Distance (Player.position, this.Key.position) < Distance) {
			//Pressing E
				if (Input.GetKeyDown (KeyCode.E)) {
					// Destroy takes effect at frame end, so the SetActive below is still valid
					// this frame. Alive keeps later frames from touching Text.
					Destroy (Text);
					Alive = false;
				}
				Text.SetActive (true);
				//Not showing text
			} else if (Vector3.Distance (Player.position, this.Key.position) >= Distance) {
				Text.SetActive (false);
			}
		}
	}
}
