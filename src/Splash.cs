using System.Collections;

using UnityEngine;

public class Splash : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Volume and timeScale are global and persist across scenes, so they are restored here.
		AudioListener.volume = 1;
		GameManager.Instance.gameSound = 1;
		Time.timeScale = 1f;
		StartCoroutine (Wait ());
	}
	// Update is called once per frame
	void Update () 
	{
	}
	IEnumerator Wait()
	{
		// WaitForSeconds uses scaled time and would never finish at timeScale 0.
		yield return new WaitForSeconds (3f);
		Application.LoadLevel ("MainMenu");
	}
}
