/*
 * Computes the scene 2 score every frame and publishes it to ScoreInfo.score2 for the face sprites
 * and the money counter. Each of five fader windows adds 500 when the matching volNPosition is
 * inside it. The sum is then scaled by bonuses or penalties from the delay wet mix, reverb level
 * and distortion level.
 */
using UnityEngine;

public class ScoreCalculator2 : MonoBehaviour {

    ScoreInfo scoreInfo;

    public Sprite[] sprites;

    /// <summary>
    /// Must be the faders with whichTrack 1 to 5 in order; any other fader leaves this slot's
    /// position at 0, outside every window.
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

    public float scoreResult2;

    public float accept1;
    public float accept2;
    public float accept3;
    public float accept4;
    public float accept5;

    // Use this for initialization

    void Awake()
    {
        scoreInfo = ScoreInfo.Instance;
    }

    void Update()
    {

        // Unlike the other calculators, this window reaches 1.0, so fader 1 scores 500 at its
        // starting position. It still drops out for a frame when up is held at 1.0 and the level
        // briefly reads 1.00625.
        if (volume1.vol1Position >= 0.8f && volume1.vol1Position <= 1.0)
        {
            accept1 = 500;
        }
        else { accept1 = 0; }
        if (volume2.vol2Position >= 0.6f && volume2.vol2Position <= 0.8)
        {
            accept2 = 500;
        }
        else { accept2 = 0; }
        if (volume3.vol3Position >= 0.4f && volume3.vol3Position <= 0.6)
        {
            accept3 = 500;
        }
        else { accept3 = 0; }
        if (volume4.vol4Position >= 0.7f && volume4.vol4Position <= 0.9)
        {
            accept4 = 500;
        }
        else { accept4 = 0; }
        if (volume5.vol5Position >= 0.6f && volume5.vol5Position <= 0.8)
        {
            accept5 = 500;
        }
        else { accept5 = 0; }

        scoreCount = accept1 + accept2 + accept3 + accept4 + accept5;

        // Same effect windows as ScoreCalculator1, so the multiplier runs from 0.1 to 1.6.
        if (delay.delay.wetMix >= 0f && delay.delay.wetMix <= 0.03f)
        {
            delayMultiplier = 0.1f;
        }
        else { delayMultiplier = -0.4f; }

        if (reverb.reverb.reverbLevel >= 100f && reverb.reverb.reverbLevel <= 400f)
        {
            reverbMultiplier = 0.1f;
        }
        else { reverbMultiplier = -0.4f; }

        if (compress.distortion.distortionLevel >= 0.3f && compress.distortion.distortionLevel <= 0.6f)
        {
            compressMultiplier = 0.4f;
        }
        else { compressMultiplier = -0.1f; }

        scoreMultiplier = 1 + delayMultiplier + reverbMultiplier + compressMultiplier;

        // For example, all five faders in range with the reverb outside 100–400 gives 2500 * (1 +
        // 0.1 - 0.4 + 0.4) = 2750.
        scoreResult2 = scoreCount * scoreMultiplier;

        // Written every frame, so the stored score follows the current desk state rather than
        // keeping a peak.
        scoreInfo.score2 = scoreResult2;

    }
}
