using UnityEngine;

public class CursorHider : MonoBehaviour {
	//Controls mouse icon visibility during gameplay
	public GameObject PauseMenu;

	// Use this for initialization
	void Start () {
		Cursor.visible = false;
	}
	
	// Update is called once per frame
	void Update () {
		//Makes it active when paused
		if (PauseMenu.activeInHierarchy) {
			// Checked every frame, so the cursor follows the pause menu however it was opened.
			Cursor.visible = true;

		} else {
			Cursor.visible = false;		
		}
	
	}
}
