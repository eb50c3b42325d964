/*
 * Drives the level of the AudioDistortionFilter on the same GameObject from the keyboard: each
 * frame J raises it and H lowers it by a fixed step, and the result is then kept between 0 and
 * 0.84.
 */
using UnityEngine;

[RequireComponent (typeof(AudioDistortionFilter))]

public class DistortionKnob : MonoBehaviour {

	public AudioDistortionFilter distortion; 
	float distortionKnobUnit; 
	float knobDegrees = 265; 
	float maxDistortion = 0.85f; 
		
			// Use this for initialization
	void Start () {
			distortion = gameObject.GetComponent<AudioDistortionFilter> (); 
			// The step is 0.85 / 265 * 2, about 0.0064 per frame, so going from 0 to 0.85 takes
			// about 133 frames.
			distortionKnobUnit = maxDistortion / knobDegrees * 2; 
			distortion.distortionLevel = 0; 
	}
		
			// Update is called once per frame
	void Update () {
			
			if (distortion.distortionLevel < maxDistortion && distortion.distortionLevel > -0.1f) {
					
					if (Input.GetKey (KeyCode.H)) 
							distortion.distortionLevel = distortion.distortionLevel - distortionKnobUnit; 

						
					
					if (Input.GetKey (KeyCode.J)) 
							distortion.distortionLevel = distortion.distortionLevel + distortionKnobUnit; 

			}
			
			if (distortion.distortionLevel >= maxDistortion) {
						distortion.distortionLevel = 0.84f; 
				
				}
			
			if (distortion.distortionLevel < 0) {
						distortion.distortionLevel = 0; 
			}
			
			
	}
		}
