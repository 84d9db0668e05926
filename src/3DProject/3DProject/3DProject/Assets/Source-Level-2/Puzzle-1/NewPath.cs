using UnityEngine;

public class NewPath : MonoBehaviour {
	public GameObject GrindDetector, NewPassage, Audio;
	BlockMove NewStage;
	bool Open;

	//Creates path with noise when activating puzzle
	void Start () {
		// GrindDetector must carry a BlockMove component.
		NewStage = GrindDetector.GetComponent<BlockMove>();
		//Stops passage from existing
		NewPassage.SetActive (false);
		Audio.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		//Activating passage
		Open = NewStage.Next;
		// Once Next is true, the passage and audio stay on because nothing turns them off here.
		if (Open) {
			NewPassage.SetActive (true);
			Audio.SetActive (true);
		}
	
	}
}
