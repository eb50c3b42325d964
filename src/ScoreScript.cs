/*
 * Scores one track as accepted when its AudioSource volume lies strictly between minAccept and
 * maxAccept and the track is not muted. whichTrack picks the digit mute key in Start. Each frame,
 * whichTrack also picks the range and which of five per-track flags gets the 0 or 1 result. The
 * mute key is read after the flag is set, so a press counts from the next frame, and sumAccept
 * adds the five flags.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

    public AudioSource track;
 
    private int accept = 0;
    private int accept1 = 0;
    private int accept2 = 0;
    private int accept3 = 0;
    private int accept4 = 0;
    private int accept5 = 0;

    public int sumAccept;
    public int whichTrack;
    public float minAccept;
    public float maxAccept;

    private KeyCode keyKodeMute; 
    private bool isMuted = false;

    // Use this for initialization
    void Start () {
        // The AudioSource is taken from this GameObject, replacing any set in the Inspector;
        // whichTrack must be set before Start, because the mute key is chosen only here.
        track = GetComponent<AudioSource>();

        if (whichTrack == 1){
            keyKodeMute = KeyCode.Alpha1;
        }

        if (whichTrack == 2){
            keyKodeMute = KeyCode.Alpha2;
        }


        if (whichTrack == 3){
            keyKodeMute = KeyCode.Alpha3;
        }

        if (whichTrack == 4){
            keyKodeMute = KeyCode.Alpha4;
        }

        if (whichTrack == 5){
            keyKodeMute = KeyCode.Alpha5;
        }

    }
    
    // Update is called once per frame
    void Update () {

        // Tracks 1 to 5 all get the range 0.5 to 0.8 every frame; for any other value, the
        // Inspector values stay in use.
        if (whichTrack == 1) {
            minAccept = 0.5f;
            maxAccept = 0.8f;
        }

        if (whichTrack == 2) {
            minAccept = 0.5f;
            maxAccept = 0.8f;
        }

        if (whichTrack == 3) {
            minAccept = 0.5f;
            maxAccept = 0.8f;
        }

        if (whichTrack == 4) {
            minAccept = 0.5f;
            maxAccept = 0.8f;
        }

        if (whichTrack == 5) {
            minAccept = 0.5f;
            maxAccept = 0.8f;
        }

        // Both bounds are exclusive, so a volume of exactly 0.5 or 0.8 scores 0.
        if (track.audio.volume > minAccept && track.audio.volume < maxAccept) {
            if (isMuted == true) {
                accept = 0;

                if (whichTrack == 1) {
                    accept1 = accept;
                }

                if (whichTrack == 2) {
                    accept2 = accept;
                }

                if (whichTrack == 3) {
                    accept3 = accept;
                }

                if (whichTrack == 4) {
                    accept4 = accept;
                }

                if (whichTrack == 5) {
                    accept5 = accept;
                }

            } else {
                accept = 1;
                
                if (whichTrack == 1) {
                    accept1 = accept;
                }
                
                if (whichTrack == 2) {
                    accept2 = accept;
                }
                
                if (whichTrack == 3) {
                    accept3 = accept;
                }
                
                if (whichTrack == 4) {
                    accept4 = accept;
                }
                
                if (whichTrack == 5) {
                    accept5 = accept;
                }
            }

        } else {
            accept = 0;

            if (whichTrack == 1) {
                accept1 = accept;
            }
            
            if (whichTrack == 2) {
                accept2 = accept;
            }
            
            if (whichTrack == 3) {
                accept3 = accept;
            }
            
            if (whichTrack == 4) {
                accept4 = accept;
            }
            
            if (whichTrack == 5) {
                accept5 = accept;
            }

        }

        // The mute flag flips on each press of the digit key and belongs to this component only;
        // FaderVolumeEff uses the same key for the same track.
        if (isMuted == false) {
            if (Input.GetKeyDown (keyKodeMute)) {
                isMuted = true;
            }

        } else {
            if (Input.GetKeyDown (keyKodeMute)) {
                isMuted = false;
            }

        }

        // The flags are private to this instance and only the one for whichTrack is written, so
        // with whichTrack fixed, sumAccept is 0 or 1.
        sumAccept = accept1 + accept2 + accept3 + accept4 + accept5;
        
    }
}
