/*
 * Switches between the two breathing objects by activating one and deactivating the other: fast
 * while a Shift key goes down, slow at start and on Shift release.
 */
using UnityEngine;

public class BreathingDetector : MonoBehaviour {
	//adjusts breathing sounds
	public GameObject fastBreath, slowBreath;

	// Use this for initialization
	void Start () {
		fastBreath.SetActive (false);
		slowBreath.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.LeftShift))
		{
			fastBreath.SetActive (true);
			slowBreath.SetActive (false);
		}
		// Releasing either Shift brings back slow breathing, even if the other Shift is still
		// held.
		if (Input.GetKeyUp(KeyCode.LeftShift))
		{
			fastBreath.SetActive (false);
			slowBreath.SetActive (true);
		}
		if (Input.GetKeyDown(KeyCode.RightShift))
		{
			fastBreath.SetActive (true);
			slowBreath.SetActive (false);
		}
		if (Input.GetKeyUp(KeyCode.RightShift))
		{
			fastBreath.SetActive (false);
			slowBreath.SetActive (true);
		}
	
	}
}
