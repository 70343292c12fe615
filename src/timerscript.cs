using UnityEngine;


public class timerscript : MonoBehaviour 
{

	public float time;

	public UnityEngine.UI.Text timetext;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		time -= Time.deltaTime;
		// Casting truncates before dividing, so 125.7 shows as 02:05.
		int min = (int)time / 60;
		int sec = (int)time % 60;

        if(time>0f){
		timetext.text = string.Format("{0:00}:{1:00}", min, sec) ;
	}
        else
        {
            // LevelFail disables this component, so this runs once.
            GameObject.Find("RCCCanvas").GetComponent<GameStates>().LevelFail();
            timetext.text = "00:00";
        }
	}


}
