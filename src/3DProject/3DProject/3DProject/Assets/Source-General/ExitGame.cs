using UnityEngine;

public class ExitGame : MonoBehaviour {
	//Used when you die and kicked out of the game

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Quits on the first frame this component runs; Quit does nothing in the editor.
		Die ();
	
	}
	
	//Quiting the game
	public void Die(){
		Application.Quit ();
	}
}
