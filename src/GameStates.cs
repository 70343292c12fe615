using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shows the result panels and applies the completion reward. completed and failed make each
/// outcome take effect once per scene load.
/// </summary>
public class GameStates : MonoBehaviour {

	public GameObject LevelCompPanel,LevelFailPanel;
	int completed;
	int failed;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		
	}

	public void LevelComplete()
	{
		StartCoroutine (Waittocomplete());
	}
	public void LevelFail()
	{

		// Repeated fail calls, for example from several collisions, only vibrate and show the
		// panel the first time.
		if (failed == 0) 
		{
			Handheld.Vibrate ();
			LevelFailPanel.SetActive (true);
			AudioListener.volume = 0f;
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().enabled = false;

		}
		failed = 1;
	}

	IEnumerator Waittocomplete()
	{
		// The 2 s wait lets the finish play out before the timer stops. The panel and mute are
		// applied on every call, but the cash and unlock are guarded by completed.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().enabled = false;
		LevelCompPanel.SetActive (true);
		AudioListener.volume = 0f;
		if (completed == 0) 
		{
			Handheld.Vibrate ();
			if (Application.loadedLevelName != "Level20") {
				// Completing a level pays 250 cash each time it is finished, and "opl" only ever
				// rises, so replaying an earlier level never relocks later ones. Level 10 is the
				// last, so "opl" stops at 9, the index of its button.
				PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 250);
				if (PlayerPrefs.GetInt ("opl") <= GameManager.Instance.selected_Level && GameManager.Instance.selected_Level < 10) {
					PlayerPrefs.SetInt ("opl", GameManager.Instance.selected_Level);
				}
			}
			completed = 1;
		}

	}
}
