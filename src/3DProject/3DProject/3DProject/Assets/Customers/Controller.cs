using UnityEngine;

public class Controller : MonoBehaviour {
	//Controlls player movement

	public float moveSpeed = 2f;
	public float sensitivity = 1.0f;
	public GameObject eyes;
	float rotX, rotY;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Makes player run faster
		if(Input.GetKeyDown(KeyCode.LeftShift) )
		{
			// Either shift key sets run speed, matching BreathingDetector and CameraChanger.
			moveSpeed = 5;
		}
		else if (Input.GetKeyUp(KeyCode.LeftShift))
		{
			moveSpeed = 2;
		}
		if(Input.GetKeyDown(KeyCode.RightShift) )
		{
			moveSpeed = 5;
		}
		else if (Input.GetKeyUp(KeyCode.RightShift))
		{
			moveSpeed = 2;
		}
		//Getting input
		transform.Translate (Input.GetAxis ("Horizontal") * moveSpeed * Time.deltaTime, 0f, Input.GetAxis ("Vertical") * moveSpeed * Time.deltaTime);
		//Getting mouse input for camera movement
		 rotX = Input.GetAxis("Mouse X") * sensitivity;
		 // rotX is a per-frame delta applied to the body; rotY accumulates as eye pitch, and
		 // subtracting makes mouse-up look up.
		 rotY -= Input.GetAxis("Mouse Y") * sensitivity;
		//Limiting camera movement
		rotY = Mathf.Clamp(rotY, -60, 60);
		
		transform.Rotate (0, rotX, 0);
		eyes.transform.localRotation = Quaternion.Euler (rotY, 0, 0);
	}
}
