/*
 * Computes the scene 1 score every frame and publishes it to ScoreInfo.score1, where the face
 * sprites and the money counter read it. Each of five fader windows adds 500 when the matching
 * volNPosition is inside it. The sum is then scaled by bonuses or penalties from the delay wet
 * mix, reverb level and distortion level.
 */
using UnityEngine;

public class ScoreCalculator1 : MonoBehaviour {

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

    public float scoreResult1;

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

        if (volume1.vol1Position >= 0.7f && volume1.vol1Position <= 0.9)
        {
            accept1 = 500;
        }
        else { accept1 = 0; }
        if (volume2.vol2Position >= 0.6f && volume2.vol2Position <= 0.8)
        {
            accept2 = 500;
        }
        else { accept2 = 0; }
        if (volume3.vol3Position >= 0.5f && volume3.vol3Position <= 0.7)
        {
            accept3 = 500;
        }
        else { accept3 = 0; }
        if (volume4.vol4Position >= 0.6f && volume4.vol4Position <= 0.8)
        {
            accept4 = 500;
        }
        else { accept4 = 0; }
        if (volume5.vol5Position >= 0.7f && volume5.vol5Position <= 0.9)
        {
            accept5 = 500;
        }
        else { accept5 = 0; }

        scoreCount = accept1 + accept2 + accept3 + accept4 + accept5;

        // These effect windows are narrower and their penalties larger than in ScoreCalculator, so
        // the multiplier runs from 0.1 to 1.6.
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

        // For example, three faders in range with every effect correct gives 1500 * 1.6 = 2400,
        // which HolgerMimics shows as the 2000–3000 sprite; with every effect wrong it gives 1500
        // * 0.1 = 150.
        scoreResult1 = scoreCount * scoreMultiplier;

        // Written every frame, so the stored score follows the current desk state rather than
        // keeping a peak.
        scoreInfo.score1 = scoreResult1;

    }
}
