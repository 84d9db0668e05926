using UnityEngine;
using UnityEngine.SceneManagement;

public class Puzzle3Code : MonoBehaviour {
	//Told you you'd win
	public float Distance = 2f;
	public Transform Player, Pedestal1;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Loading win screen
		if (Vector3.Distance (Player.position, Pedestal1.position) <= Distance & Input.GetKeyDown(KeyCode.E)) {
			// The name must match a build scene; the player needs only to be near the pedestal and
			// press E.
			SceneManager.LoadScene ("You Win");
		}
		
	}
}
