/*
 * Moves a fader body up with Q and down with A, one fixed step per held frame. position1 counts
 * the steps and is kept between 0 and -160.
 */
using UnityEngine;

public class Fader1QA : MonoBehaviour {

	private float retning;
	public Vector3 y;
	public float position1;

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
			position1++;
			
		}
		
		if  (Input.GetKey(KeyCode.A))
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position1--;
			
		}
		
		if (position1 > 0)
		{
			
			moveDirection += new Vector3(0, -1, 0);
			position1--;
			Debug.Log("yMax "+position1);
		}
		
		// At -160, pressing A gives -161. This steps back and cancels the downward vector, so the
		// body stays at the bottom.
		if (position1 < -160)
		{
			
			moveDirection += new Vector3(0, 1, 0);
			position1++;
			Debug.Log("yMin "+position1);
		}		
		
		moveDirection.Normalize();
		
		
		
		
		
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);

		
	}
}
