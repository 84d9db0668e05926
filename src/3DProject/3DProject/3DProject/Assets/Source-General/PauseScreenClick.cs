using UnityEngine;

public class PauseScreenClick : MonoBehaviour {
	//Used when clicking buttons in the pause menu
	public GameObject PauseMenu;

	/// <summary>
	/// Changes only the menu's active state.
	/// </summary>
	public void Unpause(){
		PauseMenu.SetActive (false);
	}

	public void Exit (){
		// Application.Quit has no effect when running in the editor.
		Application.Quit();
	}
}
