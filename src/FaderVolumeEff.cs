/*
 * Applies one fader and mute control to every AudioSource of the MusicPlanner on the same
 * GameObject. Each frame, whichTrack picks the up, down and mute keys and loads that track's
 * stored position. Held keys move volumen by 0.00625 per step while the position is kept within 0
 * to -160, and the position is then stored back. A digit key toggles muten, and finally volumen
 * and muten are written to every source.
 */
using UnityEngine;

public class FaderVolumeEff : MonoBehaviour {

	private float vol1Position = 0;
	private float vol2Position = 0;
	private float vol3Position = 0;
	private float vol4Position = 0;
	private float vol5Position = 0;
	public double faderVol; 
	public float thisVolPosition;
	public MusicPlanner musicPlanner;
	public int whichTrack;
	private KeyCode keyKodeUp;
	private KeyCode keyKodeDown;
	private KeyCode keyKodeMute; 
	public Sprite muteLight;
	public int isMuted;
	public float volumen;
	public bool muten;

	// Use this for initialization
	void Start () {
		
		volumen = 1; 
		muten = false; 
		musicPlanner = gameObject.GetComponent<MusicPlanner>();
		// musicPlanner.audioSources must already be filled when Start runs, because it is iterated
		// here at once; a volume of 1 matches the starting position 0.
		foreach (var source in musicPlanner.audioSources) {
			 
			source.volume = volumen; 
			source.mute = muten; 
		}

	}
	
	// Update is called once per frame
	void Update () {

			// Keys and thisVolPosition are reloaded from the per-track fields every frame, and the
			// position is stored back below. It counts steps from 0 at the top to -160 at the bottom.
			if (whichTrack == 1) {
					keyKodeUp = KeyCode.Q;
					keyKodeDown = KeyCode.A;
					keyKodeMute = KeyCode.Alpha1;
					thisVolPosition = vol1Position;
			}
			if (whichTrack == 2) {
					keyKodeUp = KeyCode.W;
					keyKodeDown = KeyCode.S;
					keyKodeMute = KeyCode.Alpha2;
					thisVolPosition = vol2Position;
			}
			if (whichTrack == 3) {
					keyKodeUp = KeyCode.E;
					keyKodeDown = KeyCode.D;
					keyKodeMute = KeyCode.Alpha3;
					thisVolPosition = vol3Position;
			}
			if (whichTrack == 4) {
					keyKodeUp = KeyCode.R;
					keyKodeDown = KeyCode.F;
					keyKodeMute = KeyCode.Alpha4;
					thisVolPosition = vol4Position;
			}
			if (whichTrack == 5) {
					keyKodeUp = KeyCode.T;
					keyKodeDown = KeyCode.G;
					keyKodeMute = KeyCode.Alpha5;
					thisVolPosition = vol5Position;
		}

			if (Input.GetKey (keyKodeUp)) {
					if (thisVolPosition <= 0) {
						volumen = volumen + 0.00625f;
						thisVolPosition++;
					}
			}

			if (Input.GetKey (keyKodeDown) && thisVolPosition >= -160) {
					volumen = volumen - 0.00625f;
					thisVolPosition--;
					
			}

			// At the top, up still steps the position to 1 and this branch steps it back, so
			// holding up at position 0 leaves volumen unchanged; the branch below does the same
			// for down at -160.
			if (thisVolPosition > 0) {
					thisVolPosition--;
					volumen = volumen - 0.00625f;
			}
			
			if (thisVolPosition < -160) {
					thisVolPosition++;
					volumen = volumen + 0.00625f;
			}

			if (whichTrack == 1) { vol1Position = thisVolPosition; }
			if (whichTrack == 2) { vol2Position = thisVolPosition; }
			if (whichTrack == 3) { vol3Position = thisVolPosition; }
			if (whichTrack == 4) { vol4Position = thisVolPosition; }
			if (whichTrack == 5) { vol5Position = thisVolPosition; }


			// GetKeyDown fires once per press, so each press flips muten, and isMuted mirrors it
			// as 1 or 0.
			if (muten == true) {
					if (Input.GetKeyDown (keyKodeMute))  {
						muten = false; 
						isMuted = 0; 
					}
			} else {
					if (Input.GetKeyDown (keyKodeMute)) {
					muten = true; 
						isMuted = 1; 
					}
		}

			foreach (var source in musicPlanner.audioSources) {
 
			source.volume = volumen; 
			source.mute = muten; 
		}
			


		}
}
