/*
 * Moves the volume of one of five AudioSources while its two keys are held, and keeps a matching
 * position count for each track. whichTrack picks the track and its key pair (Q/A, W/S, E/D, R/F,
 * T/G). Each held frame changes the volume by 0.00625 and the position by one. All five positions
 * are then clamped to 0 to -160 every frame, even for tracks this component does not move.
 */
using UnityEngine;

public class FaderVolume : MonoBehaviour {

	public double faderVol; 
	public double vol1Position;
	public double vol2Position;
	public double vol3Position;
	public double vol4Position;
	public double vol5Position;
	public AudioSource track1;
	public AudioSource track2;
	public AudioSource track3;
	public AudioSource track4;
	public AudioSource track5;
	/// <summary>
	/// Values other than 1 to 5 make every key ignored, though the clamping below still runs.
	/// </summary>
	public int whichTrack;
	
	// Use this for initialization
	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {
	 
			// whichTrack decides which track and key pair respond.
			if (whichTrack == 1) {
				if (Input.GetKey (KeyCode.Q)) {
					// AudioSource volume stays within 0 to 1, and vol1Position within 0 to -160
					// below, so the two stay together.
					track1.audio.volume = track1.audio.volume + 0.00625f;
					// 0.00625 is 1/160, so the 160 position steps span a volume range of 1; for
					// example, 80 held frames of A from position 0 give -80 and lower the volume
					// by 0.5.
					vol1Position++;
				}
				
				if (Input.GetKey (KeyCode.A)) {
					track1.audio.volume = track1.audio.volume - 0.00625f;
					vol1Position--;
				}
			} 
			if (whichTrack == 2) { 
				if (Input.GetKey (KeyCode.W)) {
					track2.audio.volume = track2.audio.volume + 0.00625f;
					vol2Position++;
				}
				
				if (Input.GetKey (KeyCode.S)) {
					track2.audio.volume = track2.audio.volume - 0.00625f;
					vol2Position--;
				}
			}
			if (whichTrack == 3) {
				if (Input.GetKey (KeyCode.E)) {
					track3.audio.volume = track3.audio.volume + 0.00625f;
					vol3Position++;
				}
				
				if (Input.GetKey (KeyCode.D)) {
					track3.audio.volume = track3.audio.volume - 0.00625f;
					vol3Position--;
				}
			}
			if (whichTrack == 4) {
				if (Input.GetKey (KeyCode.R)) {
					track4.audio.volume = track4.audio.volume + 0.00625f;
					vol4Position++;
				}
				
				if (Input.GetKey (KeyCode.F)) {
					track4.audio.volume = track4.audio.volume - 0.00625f;
					vol4Position--;
				}
			}
			if (whichTrack == 5) {
				if (Input.GetKey (KeyCode.T)) {
					track5.audio.volume = track5.audio.volume + 0.00625f;
					vol5Position++;
				}
				
				if (Input.GetKey (KeyCode.G)) {
					track5.audio.volume = track5.audio.volume - 0.00625f;
					vol5Position--;
				}
			}
			
				// Clamping runs after the keys, so a position can go one step past a bound within
				// a frame but is pulled back before the frame ends.
				if (vol1Position > 0) {
					 vol1Position = 0;
				}
				
				if (vol1Position < -160) {
					vol1Position = -160;
				}
				
				if (vol2Position > 0) {
					vol2Position = 0;
				}
				
				if (vol2Position < -160) {
					vol2Position = -160;
				}
				
				if (vol3Position > 0) {
					vol3Position = 0;
				}
				
				if (vol3Position < -160) {
					vol3Position = -160;
				}
					if (vol4Position > 0) {
					vol4Position = 0;
				}
				
				if (vol4Position < -160) {
					vol4Position = -160;
				}
				
				if (vol5Position > 0) {
					vol5Position = 0;
				}
				
				if (vol5Position < -160) {
					vol5Position = -160;
				}


		}
		}
