/*
 * Turns the echo filter's wet mix down with 6 and up with 7, one fixed step per held frame, and
 * keeps it between 0 and maxDelay.
 */
using UnityEngine;

[RequireComponent(typeof(AudioEchoFilter))]

public class DelayKnob : MonoBehaviour {

	public AudioEchoFilter delay;
	float delayKnobUnit;
	float knobDegrees = 265.0f;
	float maxDelay = 0.25f;


	
	// Use this for initialization
	void Start () {

		delay = this.gameObject.GetComponent<AudioEchoFilter>();
		// Each step is 0.25 / 265 * 2 ≈ 0.00189, so going from 0 to 0.25 takes about 133 held
		// frames.
		delayKnobUnit = maxDelay / knobDegrees * 2f;
		
		delay.wetMix = 0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (delay.wetMix < maxDelay + 1 && delay.wetMix > -0.1f)
		{
			if (Input.GetKey (KeyCode.Alpha6))
			{
				delay.wetMix = delay.wetMix - delayKnobUnit;
			}
			if (Input.GetKey (KeyCode.Alpha7))
			{
				delay.wetMix = delay.wetMix + delayKnobUnit;
			}
		}
		
		if (delay.wetMix > maxDelay)
		{
			
			delay.wetMix = maxDelay;
			
		}
		
		if (delay.wetMix < 0f)
		{
			
			delay.wetMix = 0f;
			
		}
	
	}
}
