using UnityEngine;

public class ShowCursor : MonoBehaviour {
	//Shows cursor on UI screens

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// While this is active, the cursor is forced visible every frame.
		Cursor.visible = true;
	
	}
}
