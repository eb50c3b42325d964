/*
 * Moves a fader body up with Q and down with A, one fixed step per held frame. position counts the
 * steps, stays between 0 and -160, and is logged every frame.
 */
using UnityEngine;

public class Fader1 : MonoBehaviour {

	private float retning;
	public Vector3 y;
	public float position;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		Vector3 moveDirection = new Vector3(0, 0, 0);
		float speed = 1.0f;
		
		
		if  (Input.GetKey(KeyCode.Q))
		{

		moveDirection += new Vector3(0, 1, 0);
		position++;
		
		}
		
		if  (Input.GetKey(KeyCode.A))
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position--;
			
		}

		// From 0, pressing Q gives 1. This undoes the step and cancels the upward vector, so the
		// body stays at the top.
		if (position > 0)
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position--;
			Debug.Log("yMax "+position);
		}
		 
		if (position < -160)
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position++;
			Debug.Log("yMin "+position);
		}		
		
		Debug.Log("position: "+position);
		
		moveDirection.Normalize();
		
		
		
		
		
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);
		
}
}
