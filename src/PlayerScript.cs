/*
 * Runs the player vehicle's level objectives through Unity trigger and collision callbacks that
 * fill or drain three UI image bars, which Update reads every frame. Staying in a Destination or
 * TempPark trigger grows the park or temp-park bar, and leaving it sets a flag that makes Update
 * reset that bar to zero. A full park bar completes the level, a full temp-park bar on some levels
 * reveals the destination, and an empty health bar fails the level. While enabled, the player
 * subscribes to RewardedVideoHelper events that add health or timer seconds. One counter, count,
 * is shared by explosion triggers, box pickups and checkpoints.
 */
using UnityEngine;


public class PlayerScript : MonoBehaviour 
{
	public GameObject TrailerAnimals;
	/// <summary>
	/// Set when the car leaves the Destination trigger; Update zeroes the park bar and clears this
	/// flag again in the same frame.
	/// </summary>
	bool isParkOut=false;
	bool isTempParkOut=false;

	public UnityEngine.UI.Image TempParkImage;
	public UnityEngine.UI.Image ParkImage;
	public UnityEngine.UI.Image HealthImage;

	public GameObject Explosion1;
	public GameObject Explosion2;
	public GameObject Explosion3;
	public GameObject Explosion4;
	public GameObject Explosion5;
	public GameObject Explosion6;

	public GameObject Door;

	public GameObject charactor1;
	public GameObject charactor2;
	 bool isAnimPlay;
	public GameObject Destination;
	public GameObject PickupPoint;
	public GameObject Boxes;

	public UnityEngine.UI.Text checkPointTime;
	public UnityEngine.UI.Text InstructionText;

	public GameObject Particles;
	public GameObject camera;
	public GameObject speech;

	/// <summary>
	/// Latch for the temp-park pickup: 0 until it fires, then 1 so the pickup block runs once.
	/// RewardTime also passes it as the ad index.
	/// </summary>
	private int pickedUp;
	/// <summary>
	/// Shared counter: hits on ExplosionTrigs, Box and CheckPoint all advance this same number, so
	/// each threshold of 6 counts them together.
	/// </summary>
	private int count;
	private int parked;
	/// <summary>
	/// Counts granted health rewards and is the ad index for the next RewardHealth availability
	/// check.
	/// </summary>
	private int healthRewards;

	//-----------------------------------------------------------------------------------------
	void Start () 
	{
		// Hides the instruction text at once (zero duration) so later CrossFadeAlpha(1, 0) calls
		// can flash it into view.
		InstructionText.CrossFadeAlpha (0f, 0f, false);
	}

	//-----------------------------------------------------------------------------------------
	void Update()
	{
		if (isParkOut)
		{
			ParkImage.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0f;
		}
		if (ParkImage.GetComponent<UnityEngine.UI.Image> ().fillAmount == 0f)
		{
			isParkOut = false;
		}
		// Image clamps fillAmount to 0..1, so repeated +0.003 steps end at exactly 1 and this
		// equality check succeeds.
		if (ParkImage.GetComponent<UnityEngine.UI.Image> ().fillAmount == 1f) 
		{         
			if (GameManager.Instance.selected_Level == 10) {
				// On level 10 parked latches this block, apart from the pickup's latch pickedUp.
				// After RCCCamera is deactivated, GameObject.Find can no longer return it.
				if (parked == 0) {
					
					speech.SetActive (true);
					GameObject.Find ("RCCCamera").SetActive (false);
					camera.SetActive (true);
					GameObject.Find ("RCCCanvas").GetComponent<GameStates> ().LevelComplete ();
					parked = 1;
				}
			} else {
				// On levels other than 10 no latch is set here, so this branch runs again every
				// frame while the bar stays full.
				Particles.SetActive (true);
				GameObject.Find ("RCCCanvas").GetComponent<GameStates> ().LevelComplete ();
			}

		}
		////TEMP PARK

		if (isTempParkOut) 
		{
			TempParkImage.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
		}
		if (TempParkImage.GetComponent<UnityEngine.UI.Image> ().fillAmount == 0f) 
		{         
			isTempParkOut = false;         
		}

		if (TempParkImage.GetComponent<UnityEngine.UI.Image>().fillAmount==1f) 
		{
			if (GameManager.Instance.selected_Level == 3 || GameManager.Instance.selected_Level == 8) {
				// Levels 3 and 8 stop the car (controller disabled, rigidbody kinematic) and play
				// the door and character animations before revealing the destination.
				if (pickedUp == 0) {
					// Makes the text fully visible at once, then the next call fades it out over 6
					// seconds.
					InstructionText.CrossFadeAlpha (1f, 0f, false);
					InstructionText.CrossFadeAlpha (0f, 6f, false);
					print ("Temp park condition");
					gameObject.GetComponent<RCC_CarControllerV3> ().enabled = false;
					gameObject.GetComponent <Rigidbody> ().isKinematic = true;

					Door.GetComponent<Animator> ().Play ("DoorOpen");
					charactor1.GetComponent<Animator> ().enabled = true;
					charactor2.GetComponent<Animator> ().enabled = true;
					PickupPoint.SetActive (false);
					TempParkImage.enabled = false;
					Destination.SetActive (true);
					pickedUp = 1;
				}
			}

			// Levels 7, 9 and 10 reveal the destination without stopping the car or playing
			// animations.
			if(GameManager.Instance.selected_Level == 7 || GameManager.Instance.selected_Level == 9 || GameManager.Instance.selected_Level == 10)
			{
				if (pickedUp == 0) 
				{
					InstructionText.CrossFadeAlpha (1f, 0f, false);
					InstructionText.CrossFadeAlpha (0f, 6f, false);

					TempParkImage.enabled = false;
					Destination.SetActive (true);
					PickupPoint.SetActive (false);
					pickedUp = 1;
				}

			}
		}
		// An empty health bar fails the level; this check repeats every frame while the bar stays
		// at 0.
		if (HealthImage.GetComponent<UnityEngine.UI.Image> ().fillAmount == 0f)
		{
			GameObject.Find ("RCCCanvas").GetComponent<GameStates> ().LevelFail ();
		}
	}

	//----------------------------------------------------------------------------------------
	void OnEnable()
	{
		// Subscribes to the static events only while enabled; OnDisable removes the same handlers,
		// so a disabled player receives no rewards.
		RewardedVideoHelper.onRewardCoinsEvent += RewardTime;
		RewardedVideoHelper.onDoublePlayerHealth += RewardHealth;
	}

	//-------------------------------------------------------------------------------------------
	void OnDisable()
	{
		RewardedVideoHelper.onRewardCoinsEvent -= RewardTime;
		RewardedVideoHelper.onDoublePlayerHealth -= RewardHealth;
	}

	//------------------------------------------------------------------------------------------
	void RewardHealth()
	{
		// Each granted reward adds half a bar, so 0.3 becomes 0.8 and 0.7 is clamped to 1, then
		// the index advances.
		if(ConsoliAds . Instance . IsRewardedVideoAvailable (healthRewards))
		{
			HealthImage.GetComponent<UnityEngine.UI.Image> ().fillAmount+=0.5f;
			healthRewards++;
		}
	}
	//------------------------------------------------------------------------------------------
	void RewardTime()
	{
		// pickedUp (0 or 1) is the index checked; on success, 60 seconds are added to the
		// timerscript on RCCCanvas.
		if(ConsoliAds . Instance . IsRewardedVideoAvailable (pickedUp))
		{
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time += 60f;
		}
	}
	//------------------------------------------------------------------------------------------
	void End(){
		GameObject.Find("RCCCanvas").GetComponent<GameStates>().LevelComplete();
	}

	//------------------------------------------------------------------------------------------
	void OnTriggerStay(Collider other)
	{
        if (other.gameObject.tag == "Destination")
        {
            print("Limo Parked");
            // Scaled by Time.timeScale, so a paused game (timeScale 0) adds nothing; at timeScale
            // 1 it takes 334 stays to fill the bar (1 / 0.003 ≈ 333.3).
            ParkImage.GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f * Time.timeScale;
        }
        if (other.gameObject.tag == "TempPark")
        {
            print("Parked");
            TempParkImage.GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f * Time.timeScale;
            // On level 3 the door animator is enabled while the car waits in the temp-park zone.
            if (GameManager.Instance.selected_Level == 3)
            {
                Door.GetComponent<Animator>().enabled = true;
                isAnimPlay = true;
            }
        }
	}

    //--------------------------------------------------------------------------------------------
    void OnTriggerExit(Collider other)
	{
        if (other.gameObject.tag == "Destination")
        {
            print("Limo not Parked");
            isParkOut = true;
        }
        if (other.gameObject.tag == "TempPark")
		{
			print ("Car not Parked");
			isTempParkOut = true;
		}

        
    }
	//-------------------------------------------------------------------------------------------
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Hurdle") 
		{
			print("Hit!!");
			// Each Hurdle hit removes 0.21 of the bar, so at timeScale 1 five hits empty a full
			// bar (1 - 5 × 0.21 = -0.05, clamped to 0).
			HealthImage.GetComponent<UnityEngine.UI.Image> ().fillAmount -=0.21f*Time.timeScale;
		}
	}
	//-----------------------------------------------------------------------------------------------
	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "ExplosionTrigs") 
		{
			print ("Explosion Trig");
			count++;
			// The nth counted hit activates Explosion n. Because count also includes boxes and
			// checkpoints, from the seventh count on no explosion matches.
			if (count == 1) 
			{
				GameObject.Find ("bomb").GetComponent<AudioSource> ().Play ();
				Explosion1.SetActive (true);
			}
			if (count == 2) 
			{
				GameObject.Find ("bomb").GetComponent<AudioSource> ().Play ();
				Explosion2.SetActive (true);

			}
			if (count == 3) 
			{
				Explosion3.SetActive (true);
				GameObject.Find ("bomb").GetComponent<AudioSource> ().Play ();
			}
			if (count == 4) 
			{
				Explosion4.SetActive (true);
				GameObject.Find ("bomb").GetComponent<AudioSource> ().Play ();
			}
			if (count == 5) 
			{
				Explosion5.SetActive (true);
				GameObject.Find ("bomb").GetComponent<AudioSource> ().Play ();
			}

			if (count == 6) 
			{
				Explosion6.SetActive (true);
				GameObject.Find ("bomb").GetComponent<AudioSource> ().Play ();
			}

		}

		if (collision.gameObject.tag == "ExplosionRange") 
		{
			print ("Explosion effect");
			HealthImage.GetComponent<UnityEngine.UI.Image> ().fillAmount -=0.1f*Time.timeScale;
		}

		// Boxes count only on level 4; when the shared count reaches 6, the destination is
		// revealed and the remaining boxes are hidden.
		if (collision.gameObject.tag == "Box" && GameManager.Instance.selected_Level == 4) 
		{
			Destroy(collision.gameObject);
			count++;
			if (count == 6) 
			{
				InstructionText.CrossFadeAlpha (1f, 0f, false);
				InstructionText.CrossFadeAlpha (0f, 6f, false);

				Destination.SetActive (true);
				Boxes.SetActive (false);
			}
		}
		if (collision.gameObject.tag == "Water") 
		{
			GameObject.Find ("RCCCanvas").GetComponent<GameStates> ().LevelFail ();
		}
		// Each checkpoint adds 15 timer seconds and is destroyed so it cannot fire again; when the
		// shared count reaches 6, the destination is revealed.
		if (collision.gameObject.tag == "CheckPoint") {
			print ("Checkpoint trig");
			GameObject.Find ("RCCCanvas").GetComponent<timerscript> ().time += 15f;
			Destroy (collision.gameObject);
			count++;
			checkPointTime.CrossFadeAlpha (1f, 0f, false);
			checkPointTime.CrossFadeAlpha (0f, 3f, false);
			if (count == 6) {
				InstructionText.CrossFadeAlpha (1f, 0f, false);
				InstructionText.CrossFadeAlpha (0f, 6f, false);
				Destination.SetActive (true);				
			}

		}
	}

    //-----------------------------------------------------------------------------------------
}
