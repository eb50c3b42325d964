/*
 * Shows one of six sprites chosen by the current level's score from the shared ScoreInfo, and
 * forces sprites[0] while C is held. The scene index is read once at Start, and indices 1 to 3 map
 * to score1 to score3.
 */
using UnityEngine;

public class HolgerMimics : MonoBehaviour {

    ScoreInfo scoreInfo;

    public SpriteRenderer spriteRenderer;

    public Sprite[] sprites = new Sprite[6];

    float score;

    public int level;

    void Awake()
    {
        scoreInfo = ScoreInfo.Instance;
    }

    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        level = Application.loadedLevel;
    }

    // Update is called once per frame
    void Update()
    {
        // For any other scene index score is never set and stays 0, which selects sprites[1].
        if (level == 1)
        {
            score = scoreInfo.score1;

        }

        if (level == 2)
        {
            score = scoreInfo.score2;
        }

        if (level == 3)
        {
            score = scoreInfo.score3;
        }

        // Bands are 0–400, 400–1000, 1000–2000, 2000–3000 and 3000 up, mapped to sprites 1 to 5; a
        // negative score matches none and keeps the previous sprite.
        if (score >= 0 && score < 400)
        {
            spriteRenderer.sprite = sprites[1];
        }

        if (score >= 400 && score < 1000)
        {
            spriteRenderer.sprite = sprites[2];
        }

        if (score >= 1000 && score < 2000)
        {
            spriteRenderer.sprite = sprites[3];
        }

        if (score >= 2000 && score < 3000)
        {
            spriteRenderer.sprite = sprites[4];
        }

        if (score >= 3000)
        {
            spriteRenderer.sprite = sprites[5];
        }


        // Checked last, so sprites[0] overrides the score sprite on every frame the key is held.
        if (Input.GetKey(KeyCode.C))
        {
            spriteRenderer.sprite = sprites[0];
        }
    }
}
