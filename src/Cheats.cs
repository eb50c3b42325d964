using UnityEngine;

public class Cheats : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Holding Space loads the next scene in build order.
		if (Input.GetKey(KeyCode.Space)) {
						Application.LoadLevel (Application.loadedLevel + 1);
				}
	}
}
