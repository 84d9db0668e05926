using UnityEngine;

public class KeyFloat : MonoBehaviour {
	//Moving the Key up and down

	public float moveSpeed = 2f;
	public Transform Key, Point1, Point2;
	public float distance = 1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Moves key up
		if(Vector3.Distance (this.Key.position, Point1.position) <= distance){
			// Moves only within distance of Point1 or Point2, so the key stops once it is outside
			// both ranges.
			this.Key.Translate (0, moveSpeed * Time.deltaTime, 0);
		}
		//Moves key down
		if(Vector3.Distance (this.Key.position, Point2.position) <= distance){
			this.Key.Translate (0, -moveSpeed * Time.deltaTime, 0);
		}
		
	}
}
