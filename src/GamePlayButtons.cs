/*
 * Sets up the gameplay scene for the level in GameManager.Instance.selected_Level and runs the
 * in-game buttons. Start freezes time and shows PopUp. For levels 1 to 10 it then places the
 * player and that level's objects, sets the timer and minimap radar range, and may switch on fog,
 * rain, traffic or a dark sky. Last, it fills the objective, complete and fail texts. OKBtn and
 * the control buttons set time back to 1. Pause, resume and reward buttons swap panels and
 * Time.timeScale. Volume follows gameSound in every method that sets it: 0 mutes, 1 is full, and
 * any other value leaves the volume as it was.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayButtons : MonoBehaviour {

	public GameObject RewardHealthPanel;
	public GameObject RewardTimePanel;
	public GameObject RewardVideoFailPanel;
	public Material m1;
	public Light light;
	public GameObject rain;

	public static int Counter;


	RCC_CarControllerV3 RccControls;
	public int CollectedCoin;
	public Text collectedcoin;
	public int TotalCoins;
	public Text totalCoins;
	public GameObject Player;
	public GameObject Traffic;
	public GameObject Destination;
	public GameObject PickupPoint;
	public GameObject Boxes;
	public GameObject ExplosionPoint;
	public GameObject Characters;
	public GameObject PausePanel, PopUp;
	public GameObject ButtonsControlBtn,SteeringControlBtn,TiltControlBtn;
	public Text LevelCompleteText,LevelFailText,ObjectiveText;
	// Use this for initialization
	void Start () 
	{
		// The three control buttons form a cycle, and the one on show offers the next mode.
		// ButtonsControl shows the steering button, SteerinControl shows the tilt button, and
		// TiltControl shows the buttons button. Start shows only the steering button.
		ButtonsControlBtn.SetActive (false);
		TiltControlBtn.SetActive (false);
		SteeringControlBtn.SetActive (true);
		
		// These are two separate checks, not an else. A gameSound of 2, for example, matches
		// neither and keeps the current AudioListener volume.
		if(GameManager.Instance.gameSound == 0)
		{
			AudioListener.volume = 0f;
		}
		if(GameManager.Instance.gameSound == 1)
		{
			AudioListener.volume = 1f;
		}
		
		// Time stays frozen while the opening popup is up. Only OKBtn, or one of the three control
		// buttons, sets Time.timeScale back to 1.
		Time.timeScale = 0f;
		PopUp.SetActive (true);

		
		// Each level is its own if block, and each reads selected_Level afresh. A level outside 1
		// to 10 matches no block, so everything stays where the scene placed it and the three
		// texts keep their authored values. GameObject.Find returns null when no object has that
		// name, so "RCCCanvas" and "MiniMap" must be present in this scene or the GetComponent
		// call throws.
		if (GameManager.Instance.selected_Level == 1) {
			print ("Level 1");
			// The value goes into timerscript.time, and timerscript decides how it counts down.
			// Levels set it to 91, 121 or 151.
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 121;
			// radarDistance and maxRadarDistance are both written on MapCanvasController. In
			// levels 3 to 10 the max is the larger of the two or equal to it, for example 600 and
			// 650 in level 3.
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 90;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 90;
			// Only levels 1 (30) and 9 (70) write maxspeed. Every other level keeps the value
			// already on the car's RCC_CarControllerV3.
			Player.GetComponent<RCC_CarControllerV3> ().maxspeed = 30;
			Player.transform.position = new Vector3 (123.25f, -0.4f, 87.34f);
			Player.transform.rotation = Quaternion.Euler (0, 90, 0);
			ExplosionPoint.transform.position = new Vector3 (194.4f, -1.31f, 38.4f);
			Characters.transform.position = new Vector3 (219.8f, -1.25f, -158.7f);
		}

		if (GameManager.Instance.selected_Level == 2) 
		{
			// Fog and rain are only ever switched on here, never off. A level without these lines
			// keeps the fog and rain state the scene was saved with.
			RenderSettings.fog = true;
			rain.SetActive (true);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 91f;
			Player.transform.position = new Vector3 (208f, -0.48f, 284.84f);
			Player.transform.rotation = Quaternion.Euler(0,-90,0);
		}

		if (GameManager.Instance.selected_Level == 3) 
		{
			RenderSettings.fog = true;
			rain.SetActive (true);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 121f;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 600;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 650;
			Player.transform.position = new Vector3 (229.39f, 0.18f, 64f);
			Player.transform.rotation = Quaternion.Euler(0,90,0);
			Destination.transform.position = new Vector3(-344.72f,-1.18f, -11.83f);		
			// PickupPoint is made active before it is moved, so its position holds once it
			// appears. Levels that only move an object leave its active state as the scene set it.
			PickupPoint.SetActive (true);
			PickupPoint.transform.position = new Vector3 (218.28f, -1.2f, -148f);
			Characters.SetActive (true);
			Characters.transform.position = new Vector3 (221.9f, -1.25f, -158.7f);
		}

		if (GameManager.Instance.selected_Level == 4) 
		{
			RenderSettings.fog = true;
			rain.SetActive (true);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 151f;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 800;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 950;
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 121f;
			Player.transform.position = new Vector3 (227.8f, -0.43f, 401.73f);
			Player.transform.rotation = Quaternion.Euler(0,90,0);
			Destination.transform.position = new Vector3(49.7f,-1.2f, -360.5f);		
			// Only level 4 uses Boxes. It is turned on and placed on the route to the destination.
			Boxes.SetActive (true);
			Boxes.transform.position = new Vector3 (89.55f, -0.2f, 161);
		}

		if (GameManager.Instance.selected_Level == 5) 
		{
			RenderSettings.fog = true;
			rain.SetActive (true);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 151f;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 800;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 950;
			Player.transform.position = new Vector3 (49.7f, -0.33f, -360.5f);
			Player.transform.rotation = Quaternion.Euler(0,-90,0);
			// Levels 5 and 6 activate Destination explicitly. The other levels only move or rotate
			// it.
			Destination.SetActive(true);
			Destination.transform.position = new Vector3(76.21f,-1.27f, 236.85f);
			Destination.transform.rotation = Quaternion.Euler(-90,180,0);
		}

		if (GameManager.Instance.selected_Level == 6) 
		{
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 91;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 500;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 550;
			Player.transform.position = new Vector3 (161.9f, 10.7f, -76.4f);
			Player.transform.rotation = Quaternion.Euler(0,-90,0);
			ExplosionPoint.transform.position = new Vector3 (99.7f, 8f, -276.7f);
			Destination.SetActive(true);
			Destination.transform.position = new Vector3(-167.1f,-1.5f, -377);
		}

		if (GameManager.Instance.selected_Level == 7) {
			// Level 7 alone changes lighting. It swaps the skybox to m1, sets the ambient sky
			// colour to 0.1 grey and tints the light to 0.2 grey. These changes apply to the whole
			// loaded scene.
			RenderSettings.skybox = m1;
			RenderSettings.ambientSkyColor = new Color (0.1f,0.1f,0.1f);
			light.color = new Color (0.2f,0.2f,0.2f,1);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 151;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 600;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 700;
			Player.transform.position = new Vector3 (-146, -1.45f, -373.76f);
			Player.transform.rotation = Quaternion.Euler (0, 90, 0);
			PickupPoint.SetActive (true);
			PickupPoint.transform.position = new Vector3 (-25f, 16.37f, -105.58f);		
			Destination.transform.position = new Vector3 (-530, 0.5f, -38);
			Destination.transform.rotation = Quaternion.Euler(-90,180,0);
		}

		if (GameManager.Instance.selected_Level == 8) 
		{
			// Traffic is switched on in levels 8, 9 and 10 only.
			Traffic.SetActive (true);
			rain.SetActive (true);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 151;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 600;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 650;
			Player.transform.position = new Vector3 (-146, -1.45f, -373.76f);
			Player.transform.rotation = Quaternion.Euler (0, 90, 0);
			Destination.transform.position = new Vector3 (-242, 3.4f, -38);
			PickupPoint.SetActive (true);
			PickupPoint.transform.position = new Vector3 (-288.16f, -7.35f, -524.31f);		
			Characters.SetActive (true);
			Characters.transform.position = new Vector3 (-282.7f, -7.1f, -529);
		}

		if (GameManager.Instance.selected_Level == 9) 
		{
			Traffic.SetActive (true);
			RenderSettings.fog = true;
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 151;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 500;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 550;
			Player.GetComponent<RCC_CarControllerV3> ().maxspeed = 70;
			Player.transform.position = new Vector3 (161.9f, 10.7f, -76.4f);
			Player.transform.rotation = Quaternion.Euler(0,-90,0	);
			PickupPoint.SetActive (true);
			PickupPoint.transform.position = new Vector3 (-92f, 13.2f, -133);
			Destination.transform.position = new Vector3(-20,20.7f,179.5f);
			Destination.transform.rotation = Quaternion.Euler(-90,180,90);
		}

		if (GameManager.Instance.selected_Level == 10) 
		{
			Traffic.SetActive (true);
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time = 151f;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().radarDistance = 700;
			GameObject.Find ("MiniMap").GetComponent<MapCanvasController> ().maxRadarDistance = 850;
			Player.transform.position = new Vector3 (-239.42f, 3.78f, 116.53f);
			Player.transform.rotation = Quaternion.Euler (0, 180, 0);
			PickupPoint.SetActive (true);
			PickupPoint.transform.position = new Vector3 (-140.84f, 13.31f, -123.11f);
			PickupPoint.transform.rotation = Quaternion.Euler (-90, 0, 157);
			Destination.transform.position = new Vector3 (-461.65f, 0.4f, 317.45f);		
			Destination.transform.rotation = Quaternion.Euler (-90, 180, 145);
			Characters.SetActive (true);
			Characters.transform.position = new Vector3 (-130.0f, 16.47f, 131.51f);	
			Characters.transform.rotation = Quaternion.Euler (0, -18, 0);
		}

		// These run after the level layout. Each writes a separate Text and switches on the same
		// selected_Level, so their order doesn't matter.
		LevelObjectiveStatements ();
		LevelCompleteStatements ();
		LevelFailStatements ();
	}
	
	// Update is called once per frame
	void Update () 
	{	
		
	}
	/// <summary>
	/// Pausing goes through a coroutine so the button sound gets 0.2 s to play before the audio is
	/// muted.
	/// </summary>
	public void PauseBtn()
	{
		StartCoroutine (waitpause());
	}
	public void ResumeBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// Resume undoes what waitpause did: it sets time back to 1, applies the sound setting
		// again and hides the pause panel.
		Time.timeScale = 1f;
		
		if(GameManager.Instance.gameSound == 0)
		{
			AudioListener.volume = 0f;
		}
		if(GameManager.Instance.gameSound == 1)
		{
			AudioListener.volume = 1f;
		}
		PausePanel.SetActive (false);
	}
	public void NextBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// AdManager.VideoAds is called before the scene change. Time.timeScale is not reset here,
		// but LevelsSceneScript.Start sets it to 1 when the selection scene loads.
		AdManager.VideoAds();
		Application.LoadLevel ("LevelSelection");
	}

	public void ReplayBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// Replay takes the same path as NextBtn and goes back to LevelSelection, not straight into
		// the level.
		AdManager.VideoAds();
		Application.LoadLevel ("LevelSelection");
	}

	public void MainMenuBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		AdManager.VideoAds();
		// Time is set back to 1 here, and MainMenu.Start sets it to 1 again on arrival.
		Time.timeScale = 1f;
		Application.LoadLevel ("MainMenu");
	}


	IEnumerator waitpause()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// WaitForSeconds counts scaled time, so this step only finishes while Time.timeScale is
		// above 0. If pause is pressed while time is already frozen, the panel stays hidden. The
		// volume is cut after the wait so the click can still be heard.
		yield return new WaitForSeconds (0.2f);
		AudioListener.volume = 0f;
		PausePanel.SetActive (true);
		Time.timeScale = 0f;

	}


	public void RewardHealth()
	{
		// Both reward prompts freeze the game while their panel is open. NoBtn is the shared way
		// out.
		Time.timeScale = 0;
		RewardHealthPanel.SetActive (true);
	}

	public void RewardTime()
	{
		Time.timeScale = 0;
		RewardTimePanel.SetActive (true);
	}
	public void NoBtn()
	{
		// NoBtn hides all three reward panels, whichever one is open, and sets time back to 1.
		Time.timeScale = 1;
		RewardHealthPanel.SetActive (false);
		RewardTimePanel.SetActive (false);
		RewardVideoFailPanel.SetActive (false);
	}

	public void OKBtn()
	{
		
		// OKBtn dismisses the opening popup from Start. It applies the sound setting again and
		// starts time, which Start left at 0.
		if(GameManager.Instance.gameSound == 0)
		{
			AudioListener.volume = 0f;
		}
		if(GameManager.Instance.gameSound == 1)
		{
			AudioListener.volume = 1f;
		}
		Time.timeScale = 1;
		PopUp.SetActive (false);
	}

	public void ButtonsControl()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// Each control button also sets time to 1 but hides no panel. Pressing one during the
		// opening popup or a pause starts gameplay behind the open panel.
		Time.timeScale = 1f;
		// Adjust controller type. This sets the controller type using steering with UI buttons.
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		ButtonsControlBtn.SetActive (false);
		TiltControlBtn.SetActive (false);
		SteeringControlBtn.SetActive (true);
		
	}
	public void SteerinControl()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Time.timeScale = 1f;
		RCC_Settings.instance.useAccelerometerForSteering = false;
		// Here only the steering-wheel flag is on, and the accelerometer is off.
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		ButtonsControlBtn.SetActive (false);
		SteeringControlBtn.SetActive (false);
		TiltControlBtn.SetActive (true);
	}
	public void TiltControl()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Time.timeScale = 1f;
		// Here only the accelerometer flag is on, so steering comes from tilting the device.
		RCC_Settings.instance.useAccelerometerForSteering = true;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		ButtonsControlBtn.SetActive (true);
		SteeringControlBtn.SetActive (false);
		TiltControlBtn.SetActive (false);
	}

	/// <summary>
	/// Sets the completion message for the current level. It is written in Start, ahead of the end
	/// of the level, so the complete panel shows it when it opens.
	/// </summary>
	void LevelCompleteStatements()
	{
		if (GameManager.Instance.selected_Level == 1) 
		{
		LevelCompleteText.text = "Good job! You are fast, but you are precise? Let’s see";
		}

		if (GameManager.Instance.selected_Level == 2)
		{
		LevelCompleteText.text = "Great! Now you are ready for the job.";
		}

		if (GameManager.Instance.selected_Level == 3) 
		{
		LevelCompleteText.text = "Good work! You have shown a good start.";
		}

		if (GameManager.Instance.selected_Level == 4) 
		{
		LevelCompleteText.text = "Nicely done! You have achieved medals in your career.";
		}

		if (GameManager.Instance.selected_Level == 5) 
		{
		LevelCompleteText.text = "Fantastic! Next ride is going to be a tough one. Get ready for that.";
		}

		if (GameManager.Instance.selected_Level == 6) 
		{
		LevelCompleteText.text = "That was impressive! Now let’s finish some visits.";
		}

		if (GameManager.Instance.selected_Level == 7) 
		{
		LevelCompleteText.text = "Quick! Finish next ride, it’s a tough one.";
		}

		if (GameManager.Instance.selected_Level == 8) 
		{
		LevelCompleteText.text = "Fantastic drive! You have achieved next level driving medals.";
		}
		
		if (GameManager.Instance.selected_Level == 9) 
		{
		LevelCompleteText.text = "Good job! You are a successful and trust worthy limo driver but the last drive is your big test.";
		}

		if (GameManager.Instance.selected_Level == 10) 
		{
		LevelCompleteText.text = "Done! Pretty well, Congratulations you have gained the permanent position of a trust worthy limo driver, wait for your next tasks.";
		}
	}

	/// <summary>
	/// Sets the briefing text for the current level. Start writes it while the game is frozen
	/// behind PopUp.
	/// </summary>
	void LevelObjectiveStatements()
	{
		if (GameManager.Instance.selected_Level == 1) 
		{
		ObjectiveText.text = "Show your driving skills with a test drive.";
		}

		if (GameManager.Instance.selected_Level == 2)
		{
		ObjectiveText.text = "Stay within the boundaries, the president like precision.";
		}

		if (GameManager.Instance.selected_Level == 3) 
		{
		ObjectiveText.text = "Drive the president to zoo, he needs to make a guest appearance and keep him safe till he is back home.";
		}

		if (GameManager.Instance.selected_Level == 4) 
		{
		ObjectiveText.text = "Carry some valuables along with to a charity, reach before you get crashed.";
		}

		if (GameManager.Instance.selected_Level == 5) 
		{
		ObjectiveText.text = "Drive through bumps and hurdles, don’t harm the president.";
		}

		if (GameManager.Instance.selected_Level == 6) 
		{
		ObjectiveText.text = "Criminals have planted bombs on your way, once you drive through them they blast in 5 seconds, be fast and get away on your limo.";
		}

		if (GameManager.Instance.selected_Level == 7) 
		{
		ObjectiveText.text = "Let’s make a short visit to hospital and inaugurate it, bring back the president safe and sound.";
		}

		if (GameManager.Instance.selected_Level == 8) 
		{
		ObjectiveText.text = "Ride through the town and bring president for a conference. Keep the limo safe.";
		}

		if (GameManager.Instance.selected_Level == 9) 
		{
		ObjectiveText.text = "Bring the limo to residence of president, Pick up his kids and drop them school.";
		}

		if (GameManager.Instance.selected_Level == 10) 
		{
		ObjectiveText.text = "Take the president to the speech about crime and mafia, keep him safe all the way.";
		}
	}

	/// <summary>
	/// Sets the failure message for the current level. Several levels share the same wording, for
	/// example 3 and 7.
	/// </summary>
	void LevelFailStatements()
	{
		if (GameManager.Instance.selected_Level == 1) 
		{
		LevelFailText.text = "It’s tough, not impossible.";
		}

		if (GameManager.Instance.selected_Level == 2)
		{
		LevelFailText.text = "This was not supposed to be easy, try again!";
		}

		if (GameManager.Instance.selected_Level == 3) 
		{
		LevelFailText.text = "Try again, you can do it!";
		}

		if (GameManager.Instance.selected_Level == 4) 
		{
		LevelFailText.text = "Try harder, Try again.";
		}

		if (GameManager.Instance.selected_Level == 5) 
		{
		LevelFailText.text = "Go back! You can’t afford to lose.";
		}

		if (GameManager.Instance.selected_Level == 6) 
		{
		LevelFailText.text = "There isn’t any margin to lose now!";
		}

		if (GameManager.Instance.selected_Level == 7) 
		{
		LevelFailText.text = "Try again, you can do it!";
		}

		if (GameManager.Instance.selected_Level == 8) 
		{
		LevelFailText.text = "Try harder, Try again.";
		}
		
		if (GameManager.Instance.selected_Level == 9) 
		{
		LevelFailText.text = "Go back! You can’t afford to lose.";
		}

		if (GameManager.Instance.selected_Level == 10) 
		{
		LevelFailText.text = "There isn’t any margin to lose now!";
		}
	}
}
