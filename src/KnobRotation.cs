/*
 * Rotates this transform around z in 2-degree steps while one of a knob's two keys is held, and
 * tracks the total turn in degree. whichKnob, 1 to 3, picks the key pair again on every frame.
 * Knob 2 uses Y and U, the same keys ReverbKnob reads, and ReverbKnob sizes its level step to this
 * 2-degree step over 265 degrees.
 */
using UnityEngine;

public class KnobRotation : MonoBehaviour {

    float rotation;
    public Vector3 z;
    /// <summary>
    /// Starts at 0. A step is taken whenever the value is still inside its limit, so it can reach
    /// -2 on the minus side and 266 on the plus side, where 264 becomes 266.
    /// </summary>
    float degree;
    public int whichKnob;

    KeyCode keyKodePlus;
    KeyCode keyKodeMinus;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (whichKnob == 1)
        {
            keyKodeMinus = KeyCode.Alpha6;
            keyKodePlus = KeyCode.Alpha7;
        }
        if (whichKnob == 2)
        {
            keyKodeMinus = KeyCode.Y;
            keyKodePlus = KeyCode.U;
        }
        if (whichKnob == 3)
        {
            keyKodeMinus = KeyCode.H;
            keyKodePlus = KeyCode.J;
        }


        if (Input.GetKey(keyKodeMinus))
        {
            // At 0 the minus key still steps to -2; only after that does this check stop it.
            if (degree < 0)
            {
                RotateStop();
            }
            else
            {
                RotateLeft();
            }
        }
        if (Input.GetKey(keyKodePlus))
        {

            if (degree > 265)
            {
                RotateStop();
            }
            else
            {
                RotateRight();
            }
        }
	
	}

    void RotateRight()
    {
        transform.Rotate(0, 0, -2);
        degree += 2f;
    }
    void RotateLeft()
    {
        transform.Rotate(0, 0, 2);
        degree -= 2f;
    }
    /// <summary>
    /// Rotates by zero and reassigns degree to itself, so the knob stays where it is.
    /// </summary>
    void RotateStop()
    {
        if (degree > 132)
        {
            transform.Rotate(0, 0, 0);
            degree = degree;
        }

        if (degree < 0)
        {
            transform.Rotate(0, 0, 0);
            degree = degree;
        }
        
    }
}
