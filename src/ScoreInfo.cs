/*
 * Holds the scores and tolerance in one lazily created ScriptableObject. DontDestroyOnLoad keeps
 * it across scene loads, so every Instance read returns the same object.
 */
using UnityEngine;

public class ScoreInfo : ScriptableObject {

	public float score1;
	public float score2;
	public float score3;
	public float scoreSum;


	public int tolerance;
	
	
	private static ScoreInfo instance;
	
	//dette er vores instansiering
	
	public static ScoreInfo Instance
	{
			get
			{
					if (instance == null)
					{
							instance = ScriptableObject.CreateInstance<ScoreInfo>();
							DontDestroyOnLoad(instance);
					}
					
					return instance;
			}
	}
}
