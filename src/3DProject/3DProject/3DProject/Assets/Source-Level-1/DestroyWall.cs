using UnityEngine;

public class DestroyWall : MonoBehaviour {
	//Deletes tutorial when exiting area

	public float Length = 1f;
	public Transform Wall, EndPoint;
	public GameObject Text, Detector, Entrance, End;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Detects when player is next to endpoint
		if (Vector3.Distance (Wall.position, EndPoint.position) <= Length) {
			// Objects are only deactivated, so this check keeps running every frame afterwards.
			Text.SetActive (false);
			Detector.SetActive (false);
			Entrance.SetActive (false);
			End.SetActive (false);				
		}

	}
}
