using UnityEngine;

public class NextStage : MonoBehaviour {
	//Opens up passage
	public float moveSpeed = 1f;
	public GameObject GrindDetector;
	public Transform Pedestal;
	BlockMove GoDown;
	bool StartMoving;

	// Use this for initialization
	void Start () {
		//Gets the block movement script
		GoDown = GrindDetector.GetComponent<BlockMove>();
	}
	
	// Update is called once per frame
	void Update () {
		//When pushing the block opens passage
		StartMoving = GoDown.Next;
		if (StartMoving) {
			// Sinks moveSpeed units per second in local space for as long as Next stays true.
			this.Pedestal.Translate (0, -moveSpeed * Time.deltaTime, 0);
		}
		
	}
}
