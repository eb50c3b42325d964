/*
 * Shows a money figure on a child TextMesh and keeps ScoreInfo.scoreSum as the running total of
 * the level scores. Each frame the scene index picks which scores are summed. The text is written
 * only once per scene through the happened flags, so it shows the value from the first frame and
 * not later changes.
 */
using UnityEngine;

public class MoneyCounter : MonoBehaviour {

    public TextMesh moneyText;
    public string number = "0";
    public string sumString;
    public float scoreSum;

    ScoreInfo scoreInfo;

    public Earned earned;

    float scoreNo1;
    float scoreNo2;
    float scoreNo3;

    bool happened1;
    bool happened2;
    bool happened3;

    void Awake()
    {
        scoreInfo = ScoreInfo.Instance;
    }

	// Use this for initialization
	void Start () {

        moneyText = gameObject.GetComponentInChildren<TextMesh>();
        earned = gameObject.GetComponent<Earned>();

        moneyText.text = number;
	}
	
	// Update is called once per frame
	void Update () {

        if (Application.loadedLevel == 1)
        {
            // Scene 1 always displays the fixed text "5", not the score.
            number = "5";
            scoreSum = scoreInfo.score1;

            scoreInfo.scoreSum = scoreSum;

            if (happened1 == false)
            {
                moneyText.text = number;
                happened1 = true;
                Debug.Log("happened");
            }
        }

        if (Application.loadedLevel == 2)
        {
            // Read before scoreSum is overwritten below, so the first frame of scene 2 shows the
            // total carried over from scene 1 if ScoreInfo still holds it.
            sumString = scoreInfo.scoreSum.ToString("f1");

            number = sumString;
            scoreSum = scoreInfo.score1 + scoreInfo.score2;

            scoreInfo.scoreSum = scoreSum;

            if (happened2 == false)
            {
                moneyText.text = number;
                happened2 = true;
            }
        }

        if (Application.loadedLevel == 3)
        {

            sumString = scoreInfo.scoreSum.ToString("f1");

            number = sumString;
            // Replaces the one-decimal string with a whole-number one: 1234.56 becomes "1235"
            // instead of "1234.6".
            number = scoreInfo.scoreSum.ToString("f0");
            scoreSum = scoreInfo.score1 + scoreInfo.score2 + scoreInfo.score3;

            scoreInfo.scoreSum = scoreSum;

            // This scene is guarded by happened1, the same flag scene 1 uses.
            if (happened1 == false)
            {
                moneyText.text = number;
                happened1 = true;
            }
        }
	}
}
