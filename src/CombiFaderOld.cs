/*
 * Moves one fader by keyboard on every frame of the scene, with no countdown check. whichTrack
 * picks the up/down key pair and one of five private step counters. That counter is loaded into
 * posaction, stepped, kept between 0 and -160, and written back.
 */
using UnityEngine;

public class CombiFaderOld : MonoBehaviour {
	
	private float retning;
	public Vector3 y;
	
	private float position1;
	private float position2;
	private float position3;
	private float position4;
	private float position5;
	private float posaction;
	public int whichTrack;
	
	private KeyCode keyKodeUp;
	private KeyCode keyKodeDown;
	
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		Vector3 moveDirection = new Vector3(0, 0, 0);
		float speed = 1.0f;
		
		//**********************************************
		//find ud af hvilket track denne controller n√•r
		
		
		if (whichTrack == 1)
		{
			keyKodeUp = KeyCode.Q;
			keyKodeDown = KeyCode.A;
		}
		
		if (whichTrack == 2)
		{
			keyKodeUp = KeyCode.W;
			keyKodeDown = KeyCode.S;
		}
		
		if (whichTrack == 3)
		{
			keyKodeUp = KeyCode.E;
			keyKodeDown = KeyCode.D;
		}
		
		if (whichTrack == 4)
		{
			keyKodeUp = KeyCode.R;
			keyKodeDown = KeyCode.F;
		}
		
		if (whichTrack == 5)
		{
			keyKodeUp = KeyCode.T;
			keyKodeDown = KeyCode.G;
		}
		
		// Each instance holds five counters but reads and writes only the slot for its current
		// whichTrack. Changing whichTrack resumes from that slot's stored value.
		if (whichTrack == 1)
		{
			posaction = position1;
		}
		
		if (whichTrack == 2)
		{
			posaction = position2;
		}
		
		if (whichTrack == 3)
		{
			posaction = position3;
		}
		
		if (whichTrack == 4)
		{
			posaction = position4;
		}
		
		if (whichTrack == 5)
		{
			posaction = position5;
		}
		
		
		if (Input.GetKey(keyKodeUp))
		{
			moveDirection += new Vector3(0, 1, 0);
			posaction++;
			
		}
		if (Input.GetKey(keyKodeDown))
		{
			moveDirection += new Vector3(0, -1, 0);
			posaction--;
			
		}
		
		// Pressing up at 0 gives 1. This returns it to 0, and the added downward vector cancels
		// the upward one, so the body stays at the top.
		if (posaction == 1)
		{
			moveDirection += new Vector3(0, -1, 0);
			posaction--;
		}
		
		// Pressing down at -160 gives -161, which is undone here.
		if (posaction == -161)
		{
			moveDirection += new Vector3(0, 1, 0);
			posaction++;
		}
		
		//******************************************
		
		//s√• l√¶gges positionen p√• basis af hvilken track, der er p√•
		
		
		if (whichTrack == 1)
		{
			position1 = posaction;
		}
		
		if (whichTrack == 2)
		{
			position2 = posaction;
		}
		
		if (whichTrack == 3)
		{
			position3 = posaction;
		}
		
		if (whichTrack == 4)
		{
			position4 = posaction;
		}
		
		if (whichTrack == 5)
		{
			position5 = posaction;
		}
		
		
		
		moveDirection.Normalize();


		
		// Each frame the body moves speed / 60 = 1/60 unit along y, or not at all when
		// moveDirection is zero.
		rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);
		
		
		
	}
}
