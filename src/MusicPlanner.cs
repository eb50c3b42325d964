/*
 * Plays one clip five times back to back on the DSP clock, then fades a low-pass filter down.
 * StartPlaying must be called first: it creates two AudioSources and schedules the first play.
 * Update then queues each next play one bar before it is due, alternating between the two sources
 * so one can be queued while the other still sounds.
 */
using UnityEngine;

public class MusicPlanner : MonoBehaviour {
	
	public AudioClip track;
	public double bpm = 135;
	public int numBeatsPerSegment = 32;
	public double oneBar;
	public double oneBeat;
	float oneBarFloat;
	public AudioSource[] audioSources;
	private int audioSourceIndex;
	private int numberOfAudioSources = 2;
	private double volPosition;
	private double clipLength;
	public int howManyPlays;
	public AudioLowPassFilter lowPass;
	private double timeSincePlay;
	private double nextPlay;
	
	public void StartPlaying(double dspTime)
	{
		audioSources = new AudioSource[numberOfAudioSources];
		
		for (int i = 0; i < audioSources.Length; i++)
		{
			audioSources[i] = gameObject.AddComponent<AudioSource>();
			audioSources[i].clip = track;
			audioSources[i].playOnAwake = false;
		}
		
		oneBar = 60f / bpm * 4;
		oneBeat = 60f / bpm * 1;
		nextPlay = dspTime + oneBar;
		audioSources[audioSourceIndex].PlayScheduled(nextPlay);
		audioSourceIndex = (audioSourceIndex + 1) % audioSources.Length;
		// At 135 bpm a bar is 60 / 135 * 4, about 1.78 s, and one play of 32 beats lasts about
		// 14.22 s.
		clipLength = 60f / bpm * 32;
		howManyPlays = 1;
		nextPlay += clipLength;
		
	}
	
	// Update is called once per frame
	void Update () {
		lowPass = gameObject.GetComponentInParent<AudioLowPassFilter> ();

		oneBarFloat = (float)oneBar;
		if (howManyPlays < 4 && AudioSettings.dspTime > nextPlay - oneBar)
		{
			audioSources[audioSourceIndex].PlayScheduled(nextPlay);
			audioSourceIndex = (audioSourceIndex + 1) % audioSources.Length;
			howManyPlays = howManyPlays + 1;
			nextPlay += clipLength;
		}
		
		// The fifth play leaves nextPlay at its own start time, so once howManyPlays is 5 the
		// two-bar test below already holds and the fade starts about one bar before that play.
		if (howManyPlays == 4 && AudioSettings.dspTime > nextPlay - oneBar)
		{
			audioSources[audioSourceIndex].PlayScheduled(nextPlay);
			audioSourceIndex = (audioSourceIndex + 1) % audioSources.Length;
			howManyPlays = howManyPlays + 1;
		} 
		
		// From two bars before the final play, the cutoff falls at 22000 Hz per two bars, about
		// 6200 Hz a second.
		if (howManyPlays == 5 && AudioSettings.dspTime > nextPlay - oneBar * 2 && lowPass.cutoffFrequency >= 0)
		{
			lowPass.cutoffFrequency = lowPass.cutoffFrequency - 22000 / (oneBarFloat * 2) * Time.deltaTime;
			
		}

		
	}
}
