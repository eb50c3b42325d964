using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicSched : MonoBehaviour
{
    /// <summary>
    /// One segment is 60 / bpm * numBeatsPerSegment seconds, so 60 / 135 * 32 ≈ 14.22 s.
    /// </summary>
    public float bpm = 135.0F;
    public int numBeatsPerSegment = 32;
 
    public AudioClip[] clips = new AudioClip[5];
     
    private double nextEventTime;
    private int flip = 0;
    private bool running = false;
 
    private AudioSource[] audioSources = new AudioSource[5];

    void Start()
    {
        // Five child objects each get their own AudioSource so all five clips can sound at once.
        for (int i = 0; i < 5; i++) {
            GameObject child = new GameObject("Player");
            child.transform.parent = gameObject.transform;
            audioSources[i] = child.AddComponent<AudioSource>();
        }
 
        // The first segment is due one segment length after the clock's time now, also when the
        // scene is loaded again later.
        nextEventTime = AudioSettings.dspTime + 60f / bpm * numBeatsPerSegment;
        running = true;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!running)
            return;
 
        // Check whether it's time to schedule playback of the next clip:
        double time = AudioSettings.dspTime;
		
		if (time > nextEventTime) {
			audioSources [0].clip = clips [0];
			audioSources [1].clip = clips [1];
			audioSources [2].clip = clips [2];
			audioSources [3].clip = clips [3];
			audioSources [4].clip = clips [4];

			// All five sources get the same start time so the tracks stay sample-aligned.
			audioSources [0].PlayScheduled (nextEventTime);
			audioSources [1].PlayScheduled (nextEventTime);
			audioSources [2].PlayScheduled (nextEventTime);
			audioSources [3].PlayScheduled (nextEventTime);
			audioSources [4].PlayScheduled (nextEventTime);

			nextEventTime += 60f / bpm * numBeatsPerSegment;

			// This logs the updated value, meaning the following segment's start.
			Debug.Log ("Scheduled source " + flip + " to start at time " + nextEventTime);
		}
    }
}
