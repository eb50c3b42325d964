/*
 * Scores a mix each frame while whichCalc is 1. Every fader whose published position lies in its
 * window adds 500, and the total is scaled by a multiplier built from the delay, reverb and
 * distortion settings. The result is kept in scoreResult and scoreResult1 on this component and is
 * not written to ScoreInfo. Any other whichCalc leaves every field as it was.
 */
using UnityEngine;

public class ScoreCalculator : MonoBehaviour {

    public Sprite[] sprites;

    /// <summary>
    /// Each must be the FaderVolumev2 whose whichTrack matches its number, because only that
    /// instance writes the volNPosition read here; a mismatched one reads 0 and never scores.
    /// </summary>
    public FaderVolumev2 volume1;
    public FaderVolumev2 volume2;
    public FaderVolumev2 volume3;
    public FaderVolumev2 volume4;
    public FaderVolumev2 volume5;

    public DelayKnob delay;

    public ReverbKnob reverb;

    public DistortionKnobWithVolCompensation compress;

    public float delayMultiplier;
    public float reverbMultiplier;
    public float compressMultiplier;

    public float scoreMultiplier = 1;

    public float scoreCount;
    public float scoreResult;
    public float scoreResult1;
    public float scoreResult2;
    public float scoreResult3;

    public float accept1;
    public float accept2;
    public float accept3;
    public float accept4;
    public float accept5;

    public int whichCalc;

	// Use this for initialization
	void Start () {
	
        

	}
	
	// Update is called once per frame
	void Update () {

        if (whichCalc == 1)
        {
            scoreResult = scoreResult1;

            // Windows are inclusive. Faders start at 1.0, which lies outside every window here, so
            // an untouched desk scores 0.
            if (volume1.vol1Position >= 0.6f && volume1.vol1Position <= 0.9)
            {
                accept1 = 500;
            } else {accept1 = 0;}
            if (volume2.vol2Position >= 0.5f && volume2.vol2Position <= 0.8)
            {
                accept2 = 500;
            } else { accept2 = 0; }
            if (volume3.vol3Position >= 0.4f && volume3.vol3Position <= 0.7)
            {
                accept3 = 500;
            } else { accept3 = 0; }
            if (volume4.vol4Position >= 0.5f && volume4.vol4Position <= 0.8)
            {
                accept4 = 500;
            } else { accept4 = 0; }
            if (volume5.vol5Position >= 0.6f && volume5.vol5Position <= 0.9)
            {
                accept5 = 500;
            } else { accept5 = 0; }

            scoreCount = accept1 + accept2 + accept3 + accept4 + accept5;

            if (delay.delay.wetMix >= 0f && delay.delay.wetMix <= 0.0625f)
            {
                delayMultiplier = 0.1f;
            }
            else { delayMultiplier = -0.3f; }

            if (reverb.reverb.reverbLevel >= 100f && reverb.reverb.reverbLevel <= 700f)
            {
                reverbMultiplier = 0.1f;
            }
            else { reverbMultiplier = -0.1f; }

            if (compress.distortion.distortionLevel >= 0.3f && compress.distortion.distortionLevel <= 0.6f)
            {
                compressMultiplier = 0.4f;
            }
            else { compressMultiplier = -0.1f; }

            // Ranges from 0.5, with all three effects outside, to 1.6, with all inside. For
            // example, all five faders in with only the delay outside gives 2500 * (1 - 0.3 + 0.1
            // + 0.4) = 3000.
            scoreMultiplier = 1 + delayMultiplier + reverbMultiplier + compressMultiplier;

            scoreResult = scoreCount * scoreMultiplier;

            scoreResult1 = scoreResult;
        }

    }
}
