using UnityEngine;

public class PedestalBottom : MonoBehaviour {
	//Boosts player up 
	public float EndDistance = 1f;
	public Transform Pedestal, End;
	public float UpwardsForce = 1f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Vector3.Distance (this.Pedestal.position, End.position) < EndDistance) {
			// The step is UpwardsForce units each frame, not per second, while within EndDistance
			// of End.
			this.Pedestal.Translate (0f, UpwardsForce, 0f);
		}
	
	}
}
