using UnityEngine;

/// <summary>
/// Targets are activated one at a time in array order. Hitting the last one completes the level.
/// </summary>
public class TestLoopLogicSript : MonoBehaviour 
	
{

	public GameObject[] Targets;

	public int index;
	public GameObject Particles;

	private int a;

	// Use this for initialization
	void Start ()
    {
		index = 0;
		ActiveNextGOB (index);			
	}
			
	// Update is called once per frame
	void Update () 
	{
        
        // a latches completion so LevelComplete and the particles run only once.
        if  (index>=Targets.Length && a==0)
		{
			a = 1;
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
	/// The parameter a shadows the field. Only Targets[a] is left active.
	/// </summary>
	void ActiveNextGOB(int a)
	{
		for (int i = 0; i < Targets.Length; i++)
        {			
			if (i == a)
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
