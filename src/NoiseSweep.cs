/*
 * While V is held, this plays the assigned AudioSource and each frame lowers its volume by 0.005
 * and the high-pass cutoff by 73.3333 Hz. On release both are reset to 1 and 7000 Hz and the
 * source is disabled. highPass, audioSource and count are set in the Inspector.
 */
using UnityEngine;

public class NoiseSweep : MonoBehaviour {

    public AudioHighPassFilter highPass;

    public CountdownTimer count;

    public AudioSource audioSource;

    public float nextAdd;

	// Use this for initialization
	void Start () {

        audioSource.volume = 1;
        audioSource.enabled = false;


	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKey(KeyCode.V))
        {
            nextAdd = count.countdown - 0.5f;
            audioSource.enabled = true;
            // nextAdd is countdown minus 0.5, so this holds on every frame. From 7000 Hz the
            // cutoff reaches 0 after about 96 frames, while the volume needs 200 frames to reach
            // 0.
            if (count.countdown >= nextAdd)
            {
                audioSource.volume = audioSource.volume - 0.005f;
                highPass.cutoffFrequency = highPass.cutoffFrequency - 73.3333f;
            }
        }
        else
        {
            audioSource.volume = 1;
            highPass.cutoffFrequency = 7000.0f;
            audioSource.enabled = false;
        }

        if (highPass.cutoffFrequency <= 0)
        {
            highPass.cutoffFrequency = 0;
        }
    
	}
}
