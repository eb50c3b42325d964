using UnityEngine;

public class DspTimeScript : MonoBehaviour 
{



	// Use this for initialization
	void Start () 
	{

		MusicPlanner[] musicPlanners = GetComponentsInChildren<MusicPlanner>();
        // One clock reading goes to every child planner so all tracks start in sync.
        double dspTime = AudioSettings.dspTime;
        for (int i = 0; i < musicPlanners.Length; i++)
        {
            musicPlanners[i].StartPlaying(dspTime);
        }


	}
	
	// Update is called once per frame
	void Update () {
	}
}
