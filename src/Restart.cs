using UnityEngine;

/// <summary>
/// Holding Space reloads scene 0.
/// </summary>
public class Restart : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            Application.LoadLevel(0);
        }

    }
}
