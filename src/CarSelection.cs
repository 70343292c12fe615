/*
 * Drives a five-car showroom menu: Previous and Next step a position from 1 to 5, show that car's
 * model and gate the Play button on the saved Cash value, with higher positions needing more cash.
 * Each step rewrites the car, lock-tag, Play and arrow states for the new position. Play copies
 * the chosen position into the shared GameManager and swaps the selection panel for that car's
 * levels panel. Cash is only compared and never deducted here, so a car counts as unlocked
 * whenever the saved amount reaches its threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour {
	//Cars
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	//Button
	public GameObject Previous;
	public GameObject Next;
	//Lock
	public GameObject tag2;
	public GameObject tag3;
	public GameObject tag4;
	public GameObject tag5;
	//Panels
	public GameObject PanelTruckSelection;
	public GameObject LevelsPanel01;
	public GameObject LevelsPanel02;
	public GameObject LevelsPanel03;
	public GameObject LevelsPanel04;
	public GameObject LevelsPanel05;
	//Cash
	public Text CashCount;
	//ButtonPlay
	public GameObject Play;
	/// <summary>
	/// Position currently browsed, 1 to 5; NextBtn and PreviousBtn change it before choosing which
	/// branch to apply.
	/// </summary>
	private int CarNum;
	/// <summary>
	/// Copy of the position from the last branch that ran; PlayNextBtn reads this instead of
	/// CarNum, so it only changes when a branch for 1 to 5 was taken.
	/// </summary>
	private int Count;
	public bool isFirstTime;

	void Start()
	{
		// Restores normal time flow in case an earlier scene left timeScale at 0.
		Time.timeScale = 1;
		Previous.SetActive (false);
		// gameSound 0 mutes all audio and 1 restores full volume; any other value leaves the
		// listener volume as it was.
		if (GameManager.Instance.gameSound == 0) {
			AudioListener.volume = 0;
		}
		if (GameManager.Instance.gameSound == 1) {
			AudioListener.volume = 1;
		}
		// Browsing starts on the first car, which needs no cash, so every lock tag is hidden and
		// Previous stays off.
		CarNum = 1;
		Count = 1;
		Car1.SetActive (true);
		tag2.SetActive (false);
		tag3.SetActive (false);
		tag4.SetActive (false);
		tag5.SetActive (false);
    }
	void Update()
	{
		// Reads the saved cash every frame, so the label follows changes made elsewhere without a
		// refresh call; a missing key reads as 0.
		CashCount.text = PlayerPrefs.GetInt ("Cash").ToString();
		// Pressing R wipes every saved PlayerPrefs key, Cash included, so the label shows 0 on the
		// next frame.
		if (Input.GetKeyDown (KeyCode.R)) {
			PlayerPrefs.DeleteAll ();
		}
	}
	/// <summary>
	/// Advances one position and redraws. The click sound needs a scene object named ButtonSound
	/// with an AudioSource, looked up by name on each click.
	/// </summary>
	public void NextBtn()
	{
		GameObject.Find ("ButtonSound").GetComponent<AudioSource> ().Play ();
		if (CarNum <= 5) {
			CarNum = CarNum + 1;
			if (CarNum == 1) {
				Car1.SetActive (true);
				Car2.SetActive (false);
				Car3.SetActive (false);
				Car4.SetActive (false);
				Car5.SetActive (false);
				Play.GetComponent<Button> ().interactable = true;
				tag2.SetActive (false);
				tag3.SetActive (false);
				tag4.SetActive (false);
				tag5.SetActive (false);
				Previous.SetActive (false);
				Next.SetActive (true);
				Count = 1;
			}
			if (CarNum == 2) {
				Car1.SetActive (false);
				Car2.SetActive (true);
				Car3.SetActive (false);
				Car4.SetActive (false);
				Car5.SetActive (false);
				// Threshold check: with Cash 1500, car 2 (1000) is playable with its tag hidden,
				// while car 3 (2000) shows tag3 and disables Play. Thresholds rise by 1000 per
				// car, up to 4000 for car 5.
				if (PlayerPrefs.GetInt ("Cash") < 1000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (true);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 2;
			}
			if (CarNum == 3) {
				Car1.SetActive (false);
				Car2.SetActive (false);
				Car3.SetActive (true);
				Car4.SetActive (false);
				Car5.SetActive (false);
				if (PlayerPrefs.GetInt ("Cash") < 2000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (false);
					tag3.SetActive (true);
					tag4.SetActive (false);
					tag5.SetActive (false);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 3;
			}
			if (CarNum == 4) {
				Car1.SetActive (false);
				Car2.SetActive (false);
				Car3.SetActive (false);
				Car4.SetActive (true);
				Car5.SetActive (false);
				if (PlayerPrefs.GetInt ("Cash") < 3000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (true);
					tag5.SetActive (false);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 4;
			}
			if (CarNum == 5) {
				Car1.SetActive (false);
				Car2.SetActive (false);
				Car3.SetActive (false);
				Car4.SetActive (false);
				Car5.SetActive (true);
				if (PlayerPrefs.GetInt ("Cash") < 4000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (true);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				// On the last car, hiding Next is what keeps the user from stepping further.
				Next.SetActive (false);
				Count = 5;
			}
		}
	}
	/// <summary>
	/// Steps one position back with the same thresholds as NextBtn; hiding Previous on car 1 is
	/// what stops stepping below 1.
	/// </summary>
	public void  PreviousBtn()
	{
		GameObject.Find ("ButtonSound").GetComponent<AudioSource> ().Play ();
		if (CarNum <= 5) {
			CarNum = CarNum - 1;
			if (CarNum == 1) {
				Car1.SetActive (true);
				Car2.SetActive (false);
				Car3.SetActive (false);
				Car4.SetActive (false);
				Car5.SetActive (false);
				tag2.SetActive (false);
				tag3.SetActive (false);
				tag4.SetActive (false);
				tag5.SetActive (false);
				// Car 1 has no cash requirement, so Play is always re-enabled here.
				Play.GetComponent<Button> ().interactable = true;
				Previous.SetActive (false);
				Next.SetActive (true);
				Count = 1;
			}
			if (CarNum == 2) {
				Car1.SetActive (false);
				Car2.SetActive (true);
				Car3.SetActive (false);
				Car4.SetActive (false);
				Car5.SetActive (false);
				if (PlayerPrefs.GetInt ("Cash") < 1000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (true);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 2;
			}
			if (CarNum == 3) {
				Car1.SetActive (false);
				Car2.SetActive (false);
				Car3.SetActive (true);
				Car4.SetActive (false);
				Car5.SetActive (false);
				if (PlayerPrefs.GetInt ("Cash") < 2000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (false);
					tag3.SetActive (true);
					tag4.SetActive (false);
					tag5.SetActive (false);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 3;
			}
			if (CarNum == 4) {
				Car1.SetActive (false);
				Car2.SetActive (false);
				Car3.SetActive (false);
				Car4.SetActive (true);
				Car5.SetActive (false);
				if (PlayerPrefs.GetInt ("Cash") < 3000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (true);
					tag5.SetActive (false);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 4;
			}
			if (CarNum == 5) {
				Car1.SetActive (false);
				Car2.SetActive (false);
				Car3.SetActive (false);
				Car4.SetActive (false);
				Car5.SetActive (true);
				if (PlayerPrefs.GetInt ("Cash") < 4000) {
					Play.GetComponent<Button> ().interactable = false;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (true);
				} else {
					Play.GetComponent<Button> ().interactable = true;
					tag2.SetActive (false);
					tag3.SetActive (false);
					tag4.SetActive (false);
					tag5.SetActive (false);
				}
				Previous.SetActive (true);
				Next.SetActive (true);
				Count = 5;
			}
		}
	}
	/// <summary>
	/// Commits the position in Count: stores it as GameManager.Vehicle, hides the selection panel,
	/// opens the levels panel with the same number and hides that car's model. No cash check
	/// happens here; locked cars are held back only by Play being non-interactable.
	/// </summary>
	public void PlayNextBtn()
	{
		GameObject.Find ("ButtonSound").GetComponent<AudioSource> ().Play ();
		if (Count == 1) {
			GameManager.Instance.Vehicle = 1;
			print ("Car1");
			PanelTruckSelection.SetActive (false);
			LevelsPanel01.SetActive (true);
			Car1.SetActive (false);
		}
		if (Count == 2) {
			GameManager.Instance.Vehicle = 2;
			print ("Car2");
			PanelTruckSelection.SetActive (false);
			LevelsPanel02.SetActive (true);
			Car2.SetActive (false);
		}
		if (Count == 3) {
			GameManager.Instance.Vehicle = 3;
			print ("Car3");
			PanelTruckSelection.SetActive (false);
			LevelsPanel03.SetActive (true);
			Car3.SetActive (false);
		}
		if (Count == 4) {
			GameManager.Instance.Vehicle = 4;
			print ("Car4");
			PanelTruckSelection.SetActive (false);
			LevelsPanel04.SetActive (true);
			Car4.SetActive (false);
		}
		if (Count == 5) {
			GameManager.Instance.Vehicle = 5;
			print ("Car5");
			PanelTruckSelection.SetActive (false);
			LevelsPanel05.SetActive (true);
			Car5.SetActive (false);
		}

	}
	public void BackBtn()
	{
		GameObject.Find ("ButtonSound").GetComponent<AudioSource> ().Play ();
		// Loads the scene named MainMenu; the browsed position lives only in this component.
		Application.LoadLevel ("MainMenu");
	}
}
