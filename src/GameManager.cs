/*
 * Holds game-wide settings and progress in one lazily created object reached through Instance;
 * other scripts read and write its public fields directly, such as Vehicle set by the car menu,
 * gameSound read when that menu starts and selected_Level read when the environment is built. The
 * object sits on a static reference, so its values carry across scene loads.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public int AdsCount = 0;
	public int AdLimit;
	public int VideoAds_Count = 0;

	public int Dest = 0;
	public int TruckAnim =0;
	public int Controls = 0;
	public int color = 0;


	public int Level = 1;
	public int Vehicle = 0; 
	public string collisionObj="random" ;

	public int currentLevel = 1;
	public int selectedTrack = 1;
	public int selectedMode = 2;
	public int selectedCar = 1;
	public bool race = false;
	public bool isbreakenable = true;

	public bool SoundOnIdle = false;

	public int LevelUnlock=1;
	public bool Gamewin = false;
	public bool isSeatBeltOn=false;
	public bool isEngineOn=false;

	public int currentCamera =0;
	public Camera camera;
	public float steerAngle=0;
	public int timerTime;
	public int mainMenuAdsCounter=0;
	public int finalSceneAdsCounter=0;
	public int numBoxes;
	public int SelSceneAdsCounter=0;
	public int MainSceneAdsCounter=0;
	public bool isNextLevelLoaded=false;
	public bool IsFirstTime;
	public bool IsFirstTimeADMob;
	public bool isTheifCaught=false;
	public int chartboostCounter;
	public bool isChartBoostEnable=false;


    


    public int score=0;
    public int gameSound = 0;
    public GameObject SpeedText;
    public bool donate=false;
	/// <summary>
	/// Private so the only instance is the one Instance creates.
	/// </summary>
	private GameManager ()
	{
		
	}
	public static GameManager Instance
	{
		get 
		{
			// Created on first access, so field defaults apply until then.
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
		

	public bool helpEnable = true;
	public bool isReqProduct=false;
	public int addCounter=0;

	public bool restoreButtonClicked=false;
	public bool pauseStatus=false;

	public string Addstatus;

	public bool gameoverStatus =false;

	public bool startTimer=false;
	public bool countingStatus=false;
	public bool DialogEnable=false;




	public void remove_ads()
	{
	}


	/// <summary>
	/// Stays 0 unless set, which EnvironmentInstantiate treats as a level outside 1 to 5.
	/// </summary>
	public int selected_Level;
}
