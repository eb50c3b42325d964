using UnityEngine;

public class EarnedLevel1 : MonoBehaviour {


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

		text.text = "0";
		// A new game resets to two allowed poor rounds, shared through ScoreInfo with later
		// levels.
		scoreInfo.tolerance = 2;
		toleranceText.text = "2";
		tolerance = scoreInfo.tolerance;

	}
	

}
