/*
 * Turns held keys into a volume level from 0 to 1 and a mute toggle for one track, and applies
 * both to every AudioSource listed by the MusicPlanner on the same GameObject. whichTrack, set
 * before Start, picks the key trio and which of vol1Position to vol5Position mirrors the level.
 * The score calculators read that field, so each fader must be the instance whose whichTrack
 * matches the slot it fills. Input is read only while the CountdownTimer found from this
 * GameObject upward has a countdown above zero.
 */
using UnityEngine;

public class FaderVolumev2 : MonoBehaviour
{
    public double faderVol;
    public float thisVolPosition;
    public float vol1Position;
    public float vol2Position;
    public float vol3Position;
    public float vol4Position;
    public float vol5Position;

    public MusicPlanner musicPlanner;
    public CountdownTimer counting;
    /// <summary>
    /// Expected to be 1 to 5; any other value leaves all three keys unassigned and writes no
    /// position field.
    /// </summary>
    public int whichTrack;
    
    KeyCode keyKodeUp;
    KeyCode keyKodeDown;
    KeyCode keyKodeMute;

    public Sprite muteLight;
    /// <summary>
    /// Mirrors muten as 0 for unmuted and 1 for muted.
    /// </summary>
    public int isMuted;
    public float volumen;
    public bool muten;

    // Use this for initialization
    void Start()
    {
        volumen = 1.0f;
        muten = false;

        musicPlanner = gameObject.GetComponent<MusicPlanner>();
        // GetComponentInParent searches this GameObject first, then its parents.
        counting = gameObject.GetComponentInParent<CountdownTimer>();

        // Starts every source at full volume and unmuted, the same values the first Update writes.
        foreach (AudioSource audioS in musicPlanner.audioSources) {
            audioS.volume = volumen;
            audioS.mute = muten;
        }

        if (whichTrack == 1)
        {
            keyKodeUp = KeyCode.Q;
            keyKodeDown = KeyCode.A;
            keyKodeMute = KeyCode.Alpha1;
            vol1Position = volumen;
        }
        if (whichTrack == 2)
        {
            keyKodeUp = KeyCode.W;
            keyKodeDown = KeyCode.S;
            keyKodeMute = KeyCode.Alpha2;
            vol2Position = volumen;
        }
        if (whichTrack == 3)
        {
            keyKodeUp = KeyCode.E;
            keyKodeDown = KeyCode.D;
            keyKodeMute = KeyCode.Alpha3;
            vol3Position = volumen;
        }
        if (whichTrack == 4)
        {
            keyKodeUp = KeyCode.R;
            keyKodeDown = KeyCode.F;
            keyKodeMute = KeyCode.Alpha4;
            vol4Position = volumen;
        }
        if (whichTrack == 5)
        {
            keyKodeUp = KeyCode.T;
            keyKodeDown = KeyCode.G;
            keyKodeMute = KeyCode.Alpha5;
            vol5Position = volumen;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Once the countdown reaches zero the fader freezes, and the level, mute state and
        // position stay as last set.
        if (counting.countdown > 0)
        {
            // Clamping runs before the key step, so one frame can end outside the range: at 1.0
            // with the up key held the level becomes 1.00625, is applied and published, and is
            // pulled back to 1 on the next frame.
            if (volumen >= 1)
            {
                volumen = 1;
            }
            if (volumen <= 0)
            {
                volumen = 0;
            }
            if (volumen <= 1 && volumen >= 0)
            {
                if (Input.GetKey(keyKodeUp))
                {
                    // One step per rendered frame while held, so a full sweep from 0 to 1 takes
                    // 160 frames.
                    volumen += 0.00625f;
                }
                if (Input.GetKey(keyKodeDown))
                {
                    volumen -= 0.00625f;
                }

            }

            // GetKeyDown fires only on the frame the key goes down, so holding the key toggles
            // once.
            if (muten == true)
            {
                if (Input.GetKeyDown(keyKodeMute))
                {
                    muten = false;
                    isMuted = 0;
                }
            }
            else
            {
                if (Input.GetKeyDown(keyKodeMute))
                {
                    muten = true;
                    isMuted = 1;
                }
            }

            foreach (AudioSource audioS in musicPlanner.audioSources)
            {
                audioS.volume = volumen;
                audioS.mute = muten;
            }

            // Only the slot matching whichTrack is updated; the other four keep their default 0.
            if (whichTrack == 1)
            {
                vol1Position = volumen;
            }
            if (whichTrack == 2)
            {
                vol2Position = volumen;
            }
            if (whichTrack == 3)
            {
                vol3Position = volumen;
            }
            if (whichTrack == 4)
            {
                vol4Position = volumen;
            }
            if (whichTrack == 5)
            {
                vol5Position = volumen;
            }
        }
    }
}
