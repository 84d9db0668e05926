/*
 * Close calls Application.Quit, which the Unity Editor ignores.
 */
using UnityEngine;

public class Quit : MonoBehaviour {

	//Quiting Game
	
	public void Close(){
		Application.Quit ();
	}
}
