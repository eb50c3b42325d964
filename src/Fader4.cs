/*
 * Moves a fader body up with R and down with F, one fixed step per held frame. position counts the
 * steps and is kept between 0 and -160.
 */
using UnityEngine;

public class Fader4 : MonoBehaviour {
	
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
		
		
		
		
		if  (Input.GetKey(KeyCode.R))
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position++;
			
		}
		
		if  (Input.GetKey(KeyCode.F))
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position--;
			
		}
		
		// Pressing R at 0 gives 1. This sets it back to 0 and cancels the upward vector, so the
		// body holds at the top.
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
		
		
		moveDirection.Normalize();
		
		
		
		
		
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);

		
	}
}
