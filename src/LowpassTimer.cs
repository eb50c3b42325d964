/*
 * Counts down one minute plus one bar from Start, then closes the required AudioLowPassFilter on
 * this GameObject by setting its cutoff to 0.
 */
using UnityEngine;

[RequireComponent(typeof(AudioLowPassFilter))]

public class LowpassTimer : MonoBehaviour {
    public float countdown;

    public float bpm = 135;
    public float oneBar;

    public AudioLowPassFilter lowPass;

    public float cutOff;

	// Use this for initialization
	void Start () {

        // Seconds per four-beat bar: 60 / 135 * 4 ≈ 1.78 s, so the countdown starts near 61.78.
        oneBar = 60 / bpm*4;
        lowPass = gameObject.GetComponent<AudioLowPassFilter>();

        cutOff = lowPass.cutoffFrequency;
        countdown = 60+oneBar;
	}
	
	// Update is called once per frame
	void Update () {
        countdown = countdown - Time.deltaTime;


        if (countdown < 55)
        {
        }

        // Clamps at zero so the countdown never goes negative; the cutoff is then rewritten to 0
        // on every later frame.
        if (countdown <= 0)
        {
            countdown = 0;
            cutOff = 0;
            lowPass.cutoffFrequency = cutOff;
        }
    }
}
