/*
 * Moves one mixer fader with a key pair while the countdown is still running. whichTrack (1 to 5)
 * picks both the keys and which of five private step counters is loaded into posaction. The
 * counter is stepped by the keys, held between 0 and -160, and stored back. The body moves one
 * fixed step per frame in the same direction as the counter.
 */
using UnityEngine;

public class CombiFader : MonoBehaviour {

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
	


	
	public CountdownTimer countdown;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {

		// Once the countdown reaches 0 the fader freezes, and both the counter and the body stay
		// where they are.
		if (countdown.countdown > 0)
						{

							Vector3 moveDirection = new Vector3(0, 0, 0);
							float speed = 1.0f;
							
							//**********************************************
							//find ud af hvilket track denne controller n√•r


							if (whichTrack == 1)
							{
								// Track 1 uses Q/A, 2 W/S, 3 E/D, 4 R/F and 5 T/G. For any other
								// whichTrack no key is assigned here, and no counter is loaded or
								// saved.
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


					// Holding both keys adds +1 and then -1, so the counter is unchanged and
					// moveDirection ends at zero.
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

					// The counter only ever leaves the range by one step, so an equality test is
					// enough. From 0, pressing up gives 1; this sets it back to 0 and cancels the
					// upward vector.
					if (posaction == 1)
							{
								moveDirection += new Vector3(0, -1, 0);
								posaction--;
							}

							// At the bottom, -161 returns to -160, which leaves 161 positions from
							// 0 down to -160.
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
							
							
							// The counter changes by one per frame, and the body by speed / 60,
							// so the 160 steps span the same travel at any frame rate.
							rigidbody2D.MovePosition(transform.position + speed / 60 * moveDirection);

						}

	}

}
