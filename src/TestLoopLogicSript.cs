using UnityEngine;

/// <summary>
/// Targets are activated one at a time in array order. Hitting the last one completes the level.
/// </summary>
public class TestLoopLogicSript : MonoBehaviour 
	
{

	public GameObject[] Targets;

	public int index;
	public GameObject Particles;

	private int completed;

	// Use this for initialization
	void Start ()
    {
		index = 0;
		ActiveNextGOB (index);			
	}
			
	// Update is called once per frame
	void Update () 
	{
        
        // completed makes LevelComplete and the particles run only once.
        if  (index>=Targets.Length && completed==0)
		{
			completed = 1;
			GameObject.Find ("RCCCanvas").GetComponent<GameStates> ().LevelComplete ();
			Particles.SetActive (true);
		}
	}
	public void OnTriggerEnter(Collider trig)
	{
		if (trig.gameObject.tag == "Target")
        {
			GameObject.Find ("Coin").GetComponent<AudioSource> ().Play ();
			index++;
			if (index < Targets.Length) 
			{
				ActiveNextGOB (index);
			}
			print (index);
		}
	}

	/// <summary>
	/// Only Targets[next] is left active.
	/// </summary>
	void ActiveNextGOB(int next)
	{
		for (int i = 0; i < Targets.Length; i++)
        {			
			if (i == next)
            {
				Targets [i].SetActive (true);
			} 
			else
            {
				Targets [i].SetActive (false);
			}
		}
	}
}
