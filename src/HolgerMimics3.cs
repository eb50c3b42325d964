/*
 * Picks a sprite from score3 of the shared ScoreInfo each frame using fixed score bands, and shows
 * sprites[0] instead while C is held.
 */
using UnityEngine;

public class HolgerMimics3 : MonoBehaviour {

    ScoreInfo scoreInfo;

    public SpriteRenderer spriteRenderer;

    public Sprite[] sprites = new Sprite[6];

    void Awake()
    {
        // Set in Awake so it is ready before the first Update; if it is null, every band check in
        // Update throws.
        scoreInfo = ScoreInfo.Instance;
    }

    // Use this for initialization
    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

        // For example, a score3 of exactly 400 skips this band and shows sprites[2]; the upper
        // bounds are exclusive.
        if (scoreInfo.score3 >= 0 && scoreInfo.score3 < 400)
        {
            spriteRenderer.sprite = sprites[1];
        }

        if (scoreInfo.score3 >= 400 && scoreInfo.score3 < 1000)
        {
            spriteRenderer.sprite = sprites[2];
        }

        if (scoreInfo.score3 >= 1000 && scoreInfo.score3 < 2000)
        {
            spriteRenderer.sprite = sprites[3];
        }

        if (scoreInfo.score3 >= 2000 && scoreInfo.score3 < 3000)
        {
            spriteRenderer.sprite = sprites[4];
        }

        if (scoreInfo.score3 >= 3000)
        {
            spriteRenderer.sprite = sprites[5];
        }

        // Runs after the band checks, so it overrides them only on frames the key is held.
        if (Input.GetKey(KeyCode.C))
        {
            spriteRenderer.sprite = sprites[0];
        }
    }
}
