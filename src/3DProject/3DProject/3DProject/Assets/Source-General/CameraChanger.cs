using UnityEngine;

public class CameraChanger : MonoBehaviour {
	//Changes camera when running
	public GameObject Camera1, Camera2;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Camera2 is active while a shift key is held, matching run speed in Controller.
		if (Input.GetKeyDown(KeyCode.LeftShift))
		{
			Camera1.SetActive (false);
			Camera2.SetActive (true);
		}
		if (Input.GetKeyDown(KeyCode.RightShift))
		{
			Camera1.SetActive (false);
			Camera2.SetActive (true);
		}
		if (Input.GetKeyUp(KeyCode.RightShift))
		{
			Camera1.SetActive (true);
			Camera2.SetActive (false);
		}
		if (Input.GetKeyUp(KeyCode.LeftShift))
		{
			Camera1.SetActive (true);
			Camera2.SetActive (false);
		}
	
	}
}
