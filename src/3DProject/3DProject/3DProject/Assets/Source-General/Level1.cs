/*
 * LoadScene replaces the current scene with the one named Maze.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1 : MonoBehaviour {

	//Loading GameScene
	
	public void LoadScene(){
		SceneManager.LoadScene ("Maze");
	}
}
