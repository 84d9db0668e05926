/*
 * Main replaces the current scene with the one named Main Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

	//Loading MainScene
	
	public void Main(){
		SceneManager.LoadScene ("Main Menu");
	}
}
