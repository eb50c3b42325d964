using UnityEngine;

public class Fader : MonoBehaviour {

	private float retning; 
	public Vector3 y;

	public float position;
	// Use this for initialization
	void Start () {

	
			
			}
	
	// Update is called once per frame
	void Update () {
		// position counts key steps and is held between -160 and 0 by pushing back one step on
		// overshoot.
		Vector3 moveDirection = new Vector3(0f, 0f, 0f); 
		float speed = 1.0f; 
		if (Input.GetKey(KeyCode.Q)) {moveDirection += new Vector3 (0f, 1f, 0f); position++;}
				
				if (Input.GetKey(KeyCode.A)) {moveDirection += new Vector3(0f,- 1f, 0f);position--;}
								 
				if (position > 0f) {moveDirection += new Vector3(0f,- 1f, 0f);position--;print("yMax " + position);}
				
				if (position < -160f) {moveDirection += new Vector3(0f, 1f, 0f);position++;print("yMin " + position);}
		
		print ("position: " + position); 	
				
				// Normalizing gives a step of speed / 60 units a frame, in step with position.
				// Opposing keys cancel to zero, and zero stays zero.
				moveDirection.Normalize(); 
				
				// rigidbody2D needs a Rigidbody2D on this object.
				rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);

			}
	}
