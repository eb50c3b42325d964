using UnityEngine;

/// <summary>
/// RequireComponent guarantees the AudioSource that `audio` refers to.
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

		public AudioClip track1;
		public AudioClip track2;
		public AudioClip track3;
		public AudioClip track4;
		public AudioClip track5;
		public AudioClip track6;

	// Use this for initialization
	void Start (){

		// The first start is two seconds after the current dspTime.
		nextPlay = AudioSettings.dspTime + 2;
		audio.clip = track1;
		audio.PlayScheduled(nextPlay);
		audio.clip = track2;
		audio.PlayScheduled(nextPlay);
		audio.clip = track3;
		audio.PlayScheduled(nextPlay);
		audio.clip = track4;
		audio.PlayScheduled(nextPlay);	
		audio.clip = track5;
		audio.PlayScheduled(nextPlay);

		isPlaying = true;
		
		// 60 / 135 * 32 ≈ 14.22 s per loop.
		clipLength = 60 / bpm * 32;
		timer = nextPlay + clipLength;
		
	}

	// Update is called once per frame
	void Update () {
		
		timer = nextPlay + clipLength;
		nextPlay = timer;
		
		if (AudioSettings.dspTime > timer) {

				audio.clip = track1;
				audio.PlayScheduled(nextPlay);
				audio.clip = track2;
				audio.PlayScheduled(nextPlay);
				audio.clip = track3;
				audio.PlayScheduled(nextPlay);
				audio.clip = track4;
				audio.PlayScheduled(nextPlay);	
				audio.clip = track5;
				audio.PlayScheduled(nextPlay);
		
		timer = nextPlay + clipLength;
		nextPlay = timer;
			
		}
	}

}
