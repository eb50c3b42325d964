using UnityEngine;

/// <summary>
/// Each track plays on an AudioSource of its own, since a source plays one clip at a time.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class MusicPlannerMulti : MonoBehaviour {

		private double clipLength;
		public float bpm = 135.0F;
		public int numBeatsPerSegment = 32;
		private double nextEventTime;
		private double timeSincePlay;
		private double nextPlay;
		private double timer;

		public bool isPlaying; 
		private AudioSource[] audioSources = new AudioSource[5];

		public AudioClip track1;
		public AudioClip track2;
		public AudioClip track3;
		public AudioClip track4;
		public AudioClip track5;
		public AudioClip track6;

	// Use this for initialization
	void Start (){

		for (int i = 0; i < audioSources.Length; i++) {
			audioSources[i] = gameObject.AddComponent<AudioSource>();
		}

		// The first start is two seconds after the current dspTime.
		nextPlay = AudioSettings.dspTime + 2;
		audioSources[0].clip = track1;
		audioSources[0].PlayScheduled(nextPlay);
		audioSources[1].clip = track2;
		audioSources[1].PlayScheduled(nextPlay);
		audioSources[2].clip = track3;
		audioSources[2].PlayScheduled(nextPlay);
		audioSources[3].clip = track4;
		audioSources[3].PlayScheduled(nextPlay);	
		audioSources[4].clip = track5;
		audioSources[4].PlayScheduled(nextPlay);

		isPlaying = true;
		
		// 60 / 135 * 32 ≈ 14.22 s per loop.
		clipLength = 60 / bpm * 32;
		timer = nextPlay + clipLength;
		
	}

	// Update is called once per frame
	void Update () {
		
		// timer is the end of the current play, where the next one starts.
		nextPlay = timer;
		
		if (AudioSettings.dspTime > timer) {

				audioSources[0].clip = track1;
				audioSources[0].PlayScheduled(nextPlay);
				audioSources[1].clip = track2;
				audioSources[1].PlayScheduled(nextPlay);
				audioSources[2].clip = track3;
				audioSources[2].PlayScheduled(nextPlay);
				audioSources[3].clip = track4;
				audioSources[3].PlayScheduled(nextPlay);	
				audioSources[4].clip = track5;
				audioSources[4].PlayScheduled(nextPlay);
		
		timer = nextPlay + clipLength;
		nextPlay = timer;
			
		}
	}

}
