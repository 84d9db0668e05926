using UnityEngine;

public class Pedestal : MonoBehaviour {
	//Activates pedestal. Displays text based on interaction

	public float distance = 3f;
	public float range = 2f;
	public Transform Player, Key, Exit;
	public GameObject Text1, Text2;
	bool Unlocked, Alive;

	// Use this for initialization
	void Start () {
		Unlocked = false;
		Text1.SetActive (false);
		Text2.SetActive (false);
		Alive = true;
	}
	
	// Update is called once per frame
	void Update () {
		//Deletes Key when activating pedestal
		if (Alive){
			// Alive limits the key pickup to one E press within distance.
			if (Vector3.Distance (Player.position, this.Key.position) < distance & Input.GetKeyDown (KeyCode.E)) {
				Unlocked = true;
				Alive = false;
			}
		}
		//Shows different text
		if (Unlocked){
			// Unlocked never returns to false, so Text2 replaces Text1 near Exit for good.
			if (Vector3.Distance (Player.position, Exit.position) < range) {			
				Text2.SetActive (true);
			} else {
				Text2.SetActive (false);
			}
		}
		// Text1 shows near Exit only before unlocking.
		if (Vector3.Distance (Player.position, Exit.position) < range & !Unlocked) {
			Text1.SetActive (true);
		} else {
			Text1.SetActive (false);
		}
				
	}
}
