/*
 * Free-flying debug camera: the mouse turns it, the movement axes push it along its own forward
 * and right directions, Q and E climb and descend, and End toggles the cursor lock, which starts
 * locked.
 */
using UnityEngine;

public class ExtendedFlycam : MonoBehaviour
{
	//For debuging levels

	public float cameraSensitivity = 90;
	public float climbSpeed = 4;
	public float normalMoveSpeed = 10;
	public float slowMoveFactor = 0.25f;
	public float fastMoveFactor = 3;

	private float rotationX = 0.0f;
	private float rotationY = 0.0f;

	void Start ()
	{
		Screen.lockCursor = true;
	}

	void Update ()
	{
		// Angles build up in degrees; multiplying by deltaTime makes turning speed per second, not
		// per frame.
		rotationX += Input.GetAxis ("Mouse X") * cameraSensitivity * Time.deltaTime;
		rotationY += Input.GetAxis ("Mouse Y") * cameraSensitivity * Time.deltaTime;
		rotationY = Mathf.Clamp (rotationY, -90, 90);
		
		transform.localRotation = Quaternion.AngleAxis (rotationX, Vector3.up);
		// Pitch is multiplied on the right, so it turns about the already yawed left axis.
		transform.localRotation *= Quaternion.AngleAxis (rotationY, Vector3.left);

		// Shift takes precedence over Control; with the defaults the speeds are 10*3 = 30, 10*0.25
		// = 2.5 or 10 units per second.
		if (Input.GetKey (KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
			transform.position += transform.forward * (normalMoveSpeed * fastMoveFactor) * Input.GetAxis ("Vertical") * Time.deltaTime;
			transform.position += transform.right * (normalMoveSpeed * fastMoveFactor) * Input.GetAxis ("Horizontal") * Time.deltaTime;
		} else if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)){
			transform.position += transform.forward * (normalMoveSpeed * slowMoveFactor) * Input.GetAxis ("Vertical") * Time.deltaTime;
			transform.position += transform.right * (normalMoveSpeed * slowMoveFactor) * Input.GetAxis ("Horizontal") * Time.deltaTime;
		} else {
			transform.position += transform.forward * normalMoveSpeed * Input.GetAxis ("Vertical") * Time.deltaTime;
			transform.position += transform.right * normalMoveSpeed * Input.GetAxis ("Horizontal") * Time.deltaTime;
		}
	
		// Climbing follows the camera's own up, so it tilts along with the pitch.
		if (Input.GetKey (KeyCode.Q)) {transform.position += transform.up * climbSpeed * Time.deltaTime;}
		if (Input.GetKey (KeyCode.E)) {transform.position -= transform.up * climbSpeed * Time.deltaTime;}
		
		if (Input.GetKeyDown (KeyCode.End)) {
			Screen.lockCursor = (Screen.lockCursor == false) ? true : false;
		}
	}
}
