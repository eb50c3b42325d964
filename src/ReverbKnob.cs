/*
 * Drives the required AudioReverbFilter's reverbLevel from 0 up to 1438 with the Y and U keys, the
 * same keys and step count as KnobRotation knob 2. The filter is enabled only while the level is
 * above 0.
 */
using UnityEngine;

[RequireComponent(typeof(AudioReverbFilter))]

public class ReverbKnob : MonoBehaviour {

    public AudioReverbFilter reverb;

    float reverbKnobUnit;
    float knobDegrees = 265;
    float maxReverb = 1439;

	// Use this for initialization
	void Start () {
        reverb = gameObject.GetComponent<AudioReverbFilter>();

        // 1439 / 265 * 2 ≈ 10.86 per frame, the level change for one 2-degree knob step.
        reverbKnobUnit = (maxReverb / knobDegrees)*2;

        reverb.reverbLevel = 0;
	}
	
	// Update is called once per frame
	void Update () {
        

        // Keys act only inside the range, and a step can overshoot it; the clamps below pull the
        // level back.
        if (reverb.reverbLevel < maxReverb && reverb.reverbLevel > -0.1f)
        {
            if (Input.GetKey(KeyCode.Y))
            {
                reverb.reverbLevel = reverb.reverbLevel - reverbKnobUnit;

            }

            if (Input.GetKey(KeyCode.U))
            {
                reverb.reverbLevel = reverb.reverbLevel + reverbKnobUnit;
            }
        }

        // For example, 1435 plus one step gives 1445.86, which is set to 1438; 5 minus one step
        // gives -5.86, which becomes 0 and disables the filter.
        if (reverb.reverbLevel >= maxReverb)
        {
            reverb.reverbLevel = maxReverb-1;
        }
        if (reverb.reverbLevel < 0)
        {
            reverb.reverbLevel = 0;
        }

        if (reverb.reverbLevel == 0)
        {
            reverb.enabled = false;
        }


        if (reverb.reverbLevel > 0)
        {
            reverb.enabled = true;
        }
    }
}
