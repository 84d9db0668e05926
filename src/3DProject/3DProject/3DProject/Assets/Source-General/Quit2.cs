/*
 * Quit calls Application.Quit, which the Unity Editor ignores.
 */
using UnityEngine;

public class Quit2 : MonoBehaviour {

	//Quiting game
	public void Quit(){
		Application.Quit();

	}


}
