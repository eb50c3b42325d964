/*
 * Bobs the camera up and down to the music's beat, timed by the audio DSP clock rather than frame
 * time. Start schedules the first bob one bar ahead; each Update then alternates a 0.025 rise and
 * fall every half beat, the rise first when whichBob starts at 0.
 */
using UnityEngine;

public class CameraBob : MonoBehaviour {
	
	Vector3 position;
	public Camera camera;
	public float bpm = 135;
	public double oneBar;
	private double clipLength;
	public double halfBeat;
	public double nextBob;
	public int whichBob;
	
	// Use this for initialization
	void Start () {

		camera = this.gameObject.GetComponent<Camera>();
		
		position = camera.transform.position;
		position += new Vector3(0f, 0f, 0f);
		
		// At 135 bpm a beat is 0.444 s, so half a beat is 0.222 s and a four-beat bar is 1.778 s.
		halfBeat = (60f / bpm) * 0.5f;
		oneBar = (60f / bpm) * 4;
		nextBob = AudioSettings.dspTime + oneBar;

	}

	void Update () {
		
		if (whichBob == 1 && AudioSettings.dspTime > nextBob)
		{
			position += new Vector3(0, -0.025f, 0);
			camera.transform.position = position;
			nextBob += halfBeat;
			whichBob = 0;
		}
		
		if (whichBob == 0 && AudioSettings.dspTime > nextBob)
		{
			position += new Vector3(0, 0.025f, 0);
			camera.transform.position = position;
			nextBob += halfBeat;
			whichBob = 1;
		}	
		
	}
}
