/*
 * Counts down one minute plus a one-bar lead-in using frame time. It shows the remaining seconds
 * on the TextMesh and loads the next scene at zero.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]

public class CountdownTimer : MonoBehaviour {

	public float countdown;
	public float bpm = 135;
	public float oneBar;
		
	public TextMesh text;

	// Use this for initialization
	void Start () {
	
		oneBar = (60f / bpm) * 4;
		text = this.gameObject.GetComponent<TextMesh> ();
		text.text = "countdown";
		// At 135 bpm a bar is 1.778 s, so the timer starts at 61.778 and shows 60.0 until that bar
		// has passed.
		countdown = 60 + oneBar;

	}
	
	// Update is called once per frame
	void Update () {
	
		countdown -= Time.deltaTime;
		
		
		
		if (countdown >= 60)
		{
			
			text.text = "60.0";
			
		}

		if(countdown < 60 && countdown > 0)
		{
			
			text.text = countdown.ToString("f1");
			
		}
		
		if (countdown <= 0) 
		{	
				countdown = 0;
				Application.LoadLevel(Application.loadedLevel + 1);
			   
		}

	}
}
