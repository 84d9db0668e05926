using UnityEngine;

public class OpenDoor : MonoBehaviour {

	//Moves door up to open passage
	public GameObject GrindDetector, Wall;
	public float MoveSpeed = 1f;
	BlockMove NewStage;
	bool Open;


	// Use this for initialization
	void Start () {
		Open = false;
		//Gets block movement componenet
		NewStage = GrindDetector.GetComponent<BlockMove>();
	}
	
	// Update is called once per frame
	void Update () {
		//Opens door
		Open = NewStage.Next;
		if (Open) {
			// Rises MoveSpeed units per second in the wall's local space while Next is true.
			Wall.transform.Translate (0, MoveSpeed * Time.deltaTime, 0);
		}
	
	}
}
