using UnityEngine;

public class Earned : MonoBehaviour {
	ScoreInfo scoreInfo;
	public TextMesh text;
	public float moneyEarned;

	public string earnedString;
	
	void Awake()
	{
		
		//ved instantiering går vi og finder den eksisterende instans
		scoreInfo = ScoreInfo.Instance;
		
	}

	// Use this for initialization
	void Start () {
	
		text = this.gameObject.GetComponent<TextMesh>();

		// This totals all three rounds plus any inspector value. "f0" shows it with no decimals.
		moneyEarned = moneyEarned + scoreInfo.score1 + scoreInfo.score2 + scoreInfo.score3;
		earnedString = moneyEarned.ToString("f0");



		text.text = "$ " + moneyEarned.ToString("f0");
	}

}
