/*
 * Moves a fader body up with W and down with S, one fixed step per held frame. position2 counts
 * the steps and is kept between 0 and -160.
 */
using UnityEngine;

public class Fader2WS : MonoBehaviour {
	
	private float retning;
	public Vector3 y;
	
	public float position2;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 moveDirection = new Vector3(0, 0, 0);
		float speed = 1.0f;
		
		if  (Input.GetKey(KeyCode.W))
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position2++;
			
		}
		
		if  (Input.GetKey(KeyCode.S))
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position2--;
			
		}
		
		// Pressing W at 0 gives 1. This returns it to 0, and the opposing vector leaves the body
		// in place at the top.
		if (position2 > 0)
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position2--;
			Debug.Log("yMax "+position2);
		}
		
		if (position2 < -160)
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position2++;
			Debug.Log("yMin "+position2);
		}		
		

		
		moveDirection.Normalize();
		
		
		
		
		
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);
		
	}
}
