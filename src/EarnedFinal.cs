using UnityEngine;

public class EarnedFinal : MonoBehaviour {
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
		
		// This totals all three rounds, shown with no decimals, e.g. 1234 as "kr. 1234,-".
		moneyEarned = moneyEarned + scoreInfo.score1 + scoreInfo.score2 + scoreInfo.score3;
		earnedString = moneyEarned.ToString("f0");
		
		text.text = "kr. " + moneyEarned.ToString("f0") + ",-";
	}
}
