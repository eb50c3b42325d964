/*
 * Scores a mix every frame with the same fader windows and effect rules as ScoreCalculator, then
 * stores the result in the slot from scoreResult1 to scoreResult3 that whichCalc picks. Only the
 * fader check depends on whichCalc. The count, multiplier and scoreResult are recomputed every
 * frame whatever its value, and a value outside 1 to 3 updates no slot. Nothing is written to
 * ScoreInfo; the three slots live only on this component and are logged each frame.
 */
using UnityEngine;

public class ScoreCalculatorMulti : MonoBehaviour {

    public Sprite[] sprites;

    /// <summary>
    /// Each must be the FaderVolumev2 whose whichTrack matches its number; a mismatched one reads
    /// 0, which lies outside every window.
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
    /// <summary>
    /// Each slot keeps the last result computed while whichCalc had its number, so changing
    /// whichCalc at run time freezes the old slot and starts filling the new one.
    /// </summary>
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
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

        // Fader windows are identical for whichCalc 1, 2 and 3. For any other value the accept
        // fields keep their last values, or stay 0 if never set.
        if (whichCalc == 1)
        {
            scoreResult = scoreResult1;

            if (volume1.vol1Position >= 0.6f && volume1.vol1Position <= 0.9)
            {
                accept1 = 500;
            }
            else { accept1 = 0; }
            if (volume2.vol2Position >= 0.5f && volume2.vol2Position <= 0.8)
            {
                accept2 = 500;
            }
            else { accept2 = 0; }
            if (volume3.vol3Position >= 0.4f && volume3.vol3Position <= 0.7)
            {
                accept3 = 500;
            }
            else { accept3 = 0; }
            if (volume4.vol4Position >= 0.5f && volume4.vol4Position <= 0.8)
            {
                accept4 = 500;
            }
            else { accept4 = 0; }
            if (volume5.vol5Position >= 0.6f && volume5.vol5Position <= 0.9)
            {
                accept5 = 500;
            }
            else { accept5 = 0; }

        }

        // 3 shares this branch with 2, so it has no fader windows of its own.
        if (whichCalc == 2 || whichCalc == 3)
        {
            scoreResult = scoreResult2;

            if (volume1.vol1Position >= 0.6f && volume1.vol1Position <= 0.9)
            {
                accept1 = 500;
            }
            else { accept1 = 0; }
            if (volume2.vol2Position >= 0.5f && volume2.vol2Position <= 0.8)
            {
                accept2 = 500;
            }
            else { accept2 = 0; }
            if (volume3.vol3Position >= 0.4f && volume3.vol3Position <= 0.7)
            {
                accept3 = 500;
            }
            else { accept3 = 0; }
            if (volume4.vol4Position >= 0.5f && volume4.vol4Position <= 0.8)
            {
                accept4 = 500;
            }
            else { accept4 = 0; }
            if (volume5.vol5Position >= 0.6f && volume5.vol5Position <= 0.9)
            {
                accept5 = 500;
            }
            else { accept5 = 0; }
            
        }

        // At most 2500, reached when all five faders are inside their windows.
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

        // Same bonuses as ScoreCalculator, so the multiplier runs from 0.5 to 1.6. For example,
        // three faders in with the delay and distortion correct but the reverb outside gives 1500
        // * (1 + 0.1 - 0.1 + 0.4) = 2100.
        scoreMultiplier = 1 + delayMultiplier + reverbMultiplier + compressMultiplier;

        scoreResult = scoreCount * scoreMultiplier;

        

        // Storing happens after the calculation, so the slot for the current whichCalc always
        // holds this frame's value.
        if (whichCalc == 1)
        {
             scoreResult1 = scoreResult; 
        }
        if (whichCalc == 2)
        {
            scoreResult2 = scoreResult;             
        }
        if (whichCalc == 3)
        {
            scoreResult3 = scoreResult;
        }

        // Runs every frame, so the console gets one line per frame with the current result and all
        // three slots.
        Debug.Log(scoreResult+" = "+scoreResult1+", "+scoreResult2+", "+scoreResult3);

        

    }
}
