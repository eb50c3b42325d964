/*
 * Shows the running total of score1 and score2 with the current tolerance. It takes one tolerance
 * off when score2 alone is under 500, and loads scene 5 at zero or below.
 */
using UnityEngine;

public class EarnedLevel3 : MonoBehaviour {
	
	
	ScoreInfo scoreInfo;
	public TextMesh text;
	public TextMesh toleranceText;
	public float moneyEarned;
	public float money;
	public string earnedString;
	public int tolerance;
	
	void Awake()
	{
		
		//ved instantiering går vi og finder den eksisterende instans
		scoreInfo = ScoreInfo.Instance;
		
	}
	
	// Use this for initialization
	void Start () {
		
		tolerance = scoreInfo.tolerance;
		toleranceText.text = tolerance.ToString();
		moneyEarned = moneyEarned + scoreInfo.score1 + scoreInfo.score2;
		money += scoreInfo.score2;
		earnedString = moneyEarned.ToString("f0");
		text.text = moneyEarned.ToString("f0");
		
		
		
		// The test uses money, which holds only score2. With score1 800 and score2 300, the screen
		// shows 1100 but tolerance still drops.
		if (money < 500)
		{
			scoreInfo.tolerance = scoreInfo.tolerance - 1;
			tolerance = scoreInfo.tolerance;
			toleranceText.text = tolerance.ToString();
		}
		
		
		if (tolerance <= 0)
		{
			Application.LoadLevel(5);
		}
		
	}
}
