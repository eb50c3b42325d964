/*
 * Moves a fader body up with E and down with D, one fixed step per held frame. position3 counts
 * the steps and is kept between 0 and -160.
 */
using UnityEngine;

public class Fader3ED : MonoBehaviour {
	
	private float retning;
	public Vector3 y;
	
	public float position3;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		Vector3 moveDirection = new Vector3(0, 0, 0);
		float speed = 1.0f;
		
		
		
		if  (Input.GetKey(KeyCode.E))
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position3++;
			
		}
		
		if  (Input.GetKey(KeyCode.D))
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position3--;
			
		}
		
		if (position3 > 0)
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position3--;
			Debug.Log("yMax "+position3);
		}
		
		if (position3 < -160)
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position3++;
			Debug.Log("yMin "+position3);
		}		

		
		// The sum is always 0 or ±1 on y, so Normalize leaves a unit vector as it is and returns
		// zero for the zero vector.
		moveDirection.Normalize();
		
		
		
		
		
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);
		
	}
}
