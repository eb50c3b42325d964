/*
 * Raises distortion with J and lowers it with H, and moves the echo filter's dry mix the opposite
 * way by a compensation step. After every frame, distortion is held in 0 to 0.84 and dry mix in
 * minDryMix to 1.
 */
using UnityEngine;

[RequireComponent(typeof(AudioDistortionFilter))]
[RequireComponent(typeof(AudioEchoFilter))]

public class DistortionKnobWithVolCompensation : MonoBehaviour {

	public AudioDistortionFilter distortion;
	public float volume = 1f;
	public AudioEchoFilter audio;
	float distortionKnobUnit;
	float compensationUnit;
	public float howMuchCompensation;
	public MusicPlanner musicPlanner;
	
	float knobDegrees = 265.0f;

	public float minDryMix = 0.4f;
	public float maxDistortion = 0.85f;
	
	
	// Use this for initialization
	void Start () {
		
		distortion = this.gameObject.GetComponent<AudioDistortionFilter>(); 
		distortion.distortionLevel = 0f;
		// Per held frame, distortion moves 0.85 / 265 * 2 ≈ 0.0064 and the dry mix moves 0.6 / 265
		// * 2 ≈ 0.0045.
		distortionKnobUnit = maxDistortion / knobDegrees * 2f;
		
		compensationUnit = 0.6f / knobDegrees *2f;

		audio = this.gameObject.GetComponent<AudioEchoFilter>();
		volume = audio.dryMix;

	}
	
	// Update is called once per frame
	void Update () {
		
		// Each step starts from the filter's current dry mix, including last frame's clamp.
		volume = audio.dryMix;
		
		if (distortion.distortionLevel < maxDistortion && distortion.distortionLevel > -0.1f)
		{
			if (Input.GetKey (KeyCode.H))
			{
				distortion.distortionLevel = distortion.distortionLevel - distortionKnobUnit;
				volume += compensationUnit;
			}
			if (Input.GetKey (KeyCode.J))
			{
				distortion.distortionLevel = distortion.distortionLevel + distortionKnobUnit;
				volume -= compensationUnit;
			}

			audio.dryMix = volume;
		}

		// Pulling back to 0.84 rather than 0.85 keeps the guard above true, so both keys still
		// work at the top.
		if (distortion.distortionLevel >= 0.85f)
		{
			
			distortion.distortionLevel = 0.84f;
			
		}
		
		if (distortion.distortionLevel < 0f)
		{
			
			distortion.distortionLevel = 0f;
			
		}
		
		// Pressing H at zero distortion still raises volume, and this check and the next cap it at
		// 1.
		if (audio.dryMix < minDryMix)
		{
			
			volume = minDryMix;
			audio.dryMix = minDryMix;
			
		}
		
		if (audio.dryMix > 1f)
		{
			
			volume = 1f;
			audio.dryMix = 1f;
			
		}
		
	
	}
}
