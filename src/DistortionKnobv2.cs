/*
 * Keyboard control of the sibling AudioDistortionFilter: H and J move its level down or up by
 * about 0.0064 each held frame, but only while the level is below 0.85.
 */
using UnityEngine;

[RequireComponent (typeof(AudioDistortionFilter))]

public class DistortionKnobv2 : MonoBehaviour {
	
	public AudioDistortionFilter distortion; 
	float distortionKnobUnit; 
	float knobDegrees = 265; 
	float maxDistortion = 0.85f; 
	
	// Use this for initialization
	void Start () {
		distortion = gameObject.GetComponent<AudioDistortionFilter> (); 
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
			// Pulling the level back to 0.84, just under the 0.85 guard, lets the keys act again
			// next frame; values below 0 are set to 0 just after.
			distortion.distortionLevel = 0.84f; 
			
		}
		
		if (distortion.distortionLevel < 0) {
			distortion.distortionLevel = 0; 
		}
		
		
	}
}
