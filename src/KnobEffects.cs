/*
 * Adjusts the sibling AudioDistortionFilter's level from the keyboard, with J raising it and H
 * lowering it by oneKnobUnit per held frame, then clamps it to 0 to 0.84. Start must run first,
 * because it fetches the filter, sets the step and resets the level to 0.
 */
using UnityEngine;

[RequireComponent (typeof(AudioDistortionFilter))]

public class KnobEffects : MonoBehaviour {

	
	private KeyCode keyKodePlusDelay;
	private KeyCode keyKodeMinusDelay;

	private KeyCode keyKodePlusReverb;
	private KeyCode keyKodeMinusReverb;

	private KeyCode keyKodePlusDistort;
	private KeyCode keyKodeMinusDistort;

	public AudioDistortionFilter distortion; 
	float distortionAmount; 
	float oneKnobUnit; 
	float knobDegrees = 265; 
	float maxDistortion = 0.85f; 
	

	// Use this for initialization
	void Start () {
		distortion = gameObject.GetComponent<AudioDistortionFilter> (); 
		oneKnobUnit = maxDistortion / knobDegrees * 2; 
		distortion.distortionLevel = 0; 
	}
	
	// Update is called once per frame
	void Update () {
		

		// Holding H and J together subtracts and adds the same step, so the level does not change.
		if (distortion.distortionLevel < maxDistortion && distortion.distortionLevel > -0.1f) {
			
			if (Input.GetKey (KeyCode.H)) 
				distortion.distortionLevel = distortion.distortionLevel - oneKnobUnit; 
			

			
			if (Input.GetKey (KeyCode.J)) 
				distortion.distortionLevel = distortion.distortionLevel + oneKnobUnit; 
			
		}
		
		if (distortion.distortionLevel >= maxDistortion) {
			distortion.distortionLevel = 0.84f; 
			
		}
		
		if (distortion.distortionLevel < 0) {
			distortion.distortionLevel = 0; 
		}
		
		
	
	}
}
