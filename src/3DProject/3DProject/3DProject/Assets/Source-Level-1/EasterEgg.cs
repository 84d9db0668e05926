using UnityEngine;

public class EasterEgg : MonoBehaviour {

	//Changes sky box colour when near lantern

	public float length = 2f;
	public Material Skybox1, Skybox2;
	public Transform Player, Lamp;

	void Start () {
		//Sets default sky box
		RenderSettings.skybox = Skybox1;
	}
	
	// Update is called once per frame
	void Update () {
		// One-way swap; nothing here restores Skybox1 after Start.
		if (Vector3.Distance (Player.position, Lamp.position) <= length & Input.GetKeyDown(KeyCode.R) ) {
			//Changes sky box when near lamp
			RenderSettings.skybox = Skybox2;
	}
}
}
