/*
 * Moves a fader body up with W and down with S, one fixed step per held frame. position counts the
 * steps and is kept between 0 and -160.
 */
using UnityEngine;

public class Fader2 : MonoBehaviour {
	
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
		
		
		if  (Input.GetKey(KeyCode.W))
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position++;
			
		}
		
		if  (Input.GetKey(KeyCode.S))
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position--;
			
		}
		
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
		
		
		
		
		
		// Each frame the body moves 1/60 unit along y. It does not move when no key is held, when
		// both are held, or when a clamp cancels the step.
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);
		
	}
}
