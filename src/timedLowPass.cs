using UnityEngine;

public class timedLowPass : MonoBehaviour {
	public CountdownTimer counting;
	public AudioLowPassFilter lowPass;
	public float countdown;


	// Use this for initialization
	void Start () {
		// Needs an AudioLowPassFilter on this object and counting assigned.
		lowPass = gameObject.GetComponent<AudioLowPassFilter> ();
		countdown = counting.countdown;
	
	}
	
	// Update is called once per frame
	void Update () {
		countdown = counting.countdown;
		// In the last 10 seconds, cutoff drops 35 Hz per frame, about 2100 Hz per second at 60
		// fps.
		if (countdown <= 10){
			lowPass.cutoffFrequency = lowPass.cutoffFrequency - 35;
		}
	
	}
}
