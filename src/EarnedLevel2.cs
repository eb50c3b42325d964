/*
 * Shows score1 from the shared ScoreInfo and the current tolerance. A score under 500 costs one
 * tolerance, and when none is left scene 5 is loaded.
 */
using UnityEngine;

public class EarnedLevel2 : MonoBehaviour {
	
	
	ScoreInfo scoreInfo;
	public TextMesh text;
	public TextMesh toleranceText;
	public float moneyEarned;
	public string earnedString;
	
	public int tolerance;
	
	void Awake()
	{
		
		//ved instantiering går vi og finder den eksisterende instans
		scoreInfo = ScoreInfo.Instance;
		
	}
	
	// Use this for initialization
	void Start () {
		
		moneyEarned += scoreInfo.score1;
		earnedString = moneyEarned.ToString("f0");
		text.text = moneyEarned.ToString("f0");
		
		tolerance = scoreInfo.tolerance;
		toleranceText.text = tolerance.ToString();
		
		
		
		if (moneyEarned < 500)
		{
			scoreInfo.tolerance = scoreInfo.tolerance - 1;
			tolerance = scoreInfo.tolerance;
			toleranceText.text = tolerance.ToString();
		}

		
		// This is checked after the decrement, so a tolerance of 1 plus a low score goes straight
		// to scene 5.
		if (tolerance <= 0)
		{
			Application.LoadLevel(5);
		}
		
	}

}
