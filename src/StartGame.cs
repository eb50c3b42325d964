using UnityEngine;

public class StartGame : MonoBehaviour {

	public float time;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Accumulates seconds since this object's first Update.
		time += Time.deltaTime;

		if (Input.GetKey(KeyCode.Space)) {

			// GetKey is true on every frame Space is held. This loads the next scene in build
			// order.
			Application.LoadLevel (Application.loadedLevel + 1);
		}
		
	
	}
}
