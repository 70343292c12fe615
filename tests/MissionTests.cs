/*
 * Checks what a level sets up and how the in-game panels, timer, rewards, completion and failure
 * behave, driving the game through the host's lines from Session. Mission stops at the objective
 * popup, where time is held, and Drive also clicks OK to start play. Waits advance in 0.02 s
 * frames, so figures like 120.96 come from counting those frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Session
{
	[Fact]
	public void MissionSetsUpItsLevelAndHoldsTimeBehindTheObjectivePopup()
	{
		Mission (4);
		// The objective popup holds scaled time at 0, so the timer reads the same 120.98 before
		// and after the one-second wait.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (120.98, Timer, 3);
		Assert.Equal (800, Get<MapCanvasController> ("MiniMap").radarDistance);
		Assert.Equal (950, Get<MapCanvasController> ("MiniMap").maxRadarDistance);
		Assert.Equal ("(227.8, -0.43, 401.73)", Game.Named ("Player").transform.position.ToString ());
		Assert.Equal (90, Game.Named ("Player").transform.rotation.eulerAngles.y);
		Assert.True (RenderSettings.fog);
		Assert.True (Shown ("rain"));
		Assert.True (Shown ("Boxes"));
		Assert.False (Shown ("Destination"));
		Assert.Equal ("(49.7, -1.2, -360.5)", Game.Named ("Destination").transform.position.ToString ());
		Assert.Equal ("Carry some valuables along with to a charity, reach before you get crashed.", Get<Text> ("ObjectiveText").text);
		Assert.Equal ("Nicely done! You have achieved medals in your career.", Get<Text> ("LevelCompleteText").text);
		Assert.Equal ("Try harder, Try again.", Get<Text> ("LevelFailText").text);
		Assert.True (Shown ("Level4Content"));
		Assert.False (Shown ("Level3Content"));
		Assert.NotNull (GameObject.Find ("Environment1(Clone)"));
		Do ("wait 1");
		Assert.Equal (120.98, Timer, 3);
		Do ("click OK", "wait 0.02");
		Assert.False (Shown ("PopUp"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (120.96, Timer, 3);
	}

	[Fact]
	public void InGameMenuPausesCyclesControlsOffersRewardsAndLeaves()
	{
		Drive (1);
		Do ("click Pause");
		// Pause does not stop time at once: scale stays 1 right after the click and is 0 once 0.2
		// s have passed.
		Assert.Equal (1, Time.timeScale);
		Do ("wait 0.2");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Shown ("PausePanel"));
		Do ("click Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (Shown ("PausePanel"));

		// Each control button switches the steering flags; the buttons mode clears tilt steering
		// and brings the steering button back.
		Do ("click SteeringControlBtn");
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Do ("click TiltControlBtn");
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering);
		Do ("click ButtonsControlBtn");
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.True (Shown ("SteeringControlBtn"));

		Do ("click RewardHealth");
		// Time stays at 0 while a reward panel is open and returns to 1 when the time panel is
		// closed with NoTime.
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shown ("RewardHealthPanel"));
		Do ("click NoHealth", "click RewardTime");
		Assert.False (Shown ("RewardHealthPanel"));
		Assert.True (Shown ("RewardTimePanel"));
		Do ("click NoTime");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown ("RewardTimePanel"));

		Do ("click Pause", "wait 0.2", "click PauseMainMenu");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Printed ("ConsoliAds: rewarded video at place 2"));
	}

	[Fact]
	public void TimerShowsMinutesAndSecondsAndFailsTheLevelOnceAtZero()
	{
		Drive (2);
		Assert.Equal ("01:30", Get<Text> ("Timer").text);
		Get<timerscript> ("RCCCanvas").time = 125.7f;
		Do ("wait 0.02");
		// 125.7 s is 2 minutes and 5.7 seconds, and the text shows whole seconds, so it reads
		// 02:05.
		Assert.Equal ("02:05", Get<Text> ("Timer").text);
		Get<timerscript> ("RCCCanvas").time = 0.05f;
		Do ("wait 0.02");
		// 0.05 s minus one frame leaves 0.03, still above zero, so nothing fails yet; the next 0.1
		// s brings it to zero.
		Assert.False (Shown ("LevelFailPanel"));
		Do ("wait 0.1");
		Assert.True (Shown ("LevelFailPanel"));
		Assert.Equal ("00:00", Get<Text> ("Timer").text);
		Assert.False (Get<timerscript> ("RCCCanvas").enabled);
		// The vibration prints once, so reaching zero fails the level only once over the following
		// frames.
		Assert.Equal (1, Printed ("Handheld.Vibrate"));
	}

	[Fact]
	public void CompletionPaysOnceAfterTwoSecondsAndNeverLowersTheUnlockedLevel()
	{
		Drive (5);
		Do ("enter Destination Player", "wait 7");
		Assert.Equal (1, Fill ("ParkImage"));
		Assert.True (Shown ("Particles"));
		Assert.False (Shown ("LevelCompPanel"));
		Do ("wait 2");
		Assert.True (Shown ("LevelCompPanel"));
		// Completing level 5 with opl at 4 pays 250 and raises opl to 5; three more seconds pay
		// nothing more.
		Assert.Equal (250, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (5, PlayerPrefs.GetInt ("opl"));
		Do ("wait 3");
		Assert.Equal (250, PlayerPrefs.GetInt ("Cash"));
		Do ("click Next");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Assert.Equal (1, Printed ("ConsoliAds: rewarded video at place 2"));

		Do ("click Play", "click Level1", "click OK", "enter Ring1 Player", "enter Ring2 Player", "enter Ring3 Player", "wait 2");
		// Level 1 pays another 250, bringing cash to 500, but opl stays 5, since finishing a lower
		// level never lowers it.
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (5, PlayerPrefs.GetInt ("opl"));
	}

	[Fact]
	public void WaterFailsTheLevelAndItsPanelShowsOnce()
	{
		Drive (1);
		Do ("enter Water Player", "enter Water Player");
		Assert.True (Shown ("LevelFailPanel"));
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (1, Printed ("Handheld.Vibrate"));
		Do ("click Replay");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Assert.Equal (1, Printed ("ConsoliAds: rewarded video at place 2"));
	}

	[Fact]
	public void RewardedVideoAddsTimeOrHealthOnlyWhileAnAdIsAvailable()
	{
		Drive (1);
		Do ("hit Player Hurdle");
		float before = Timer;
		Do ("click RewardTime", "click WatchTime");
		// The time reward adds about 60 s, checked within a second either way.
		Assert.InRange (Timer, before + 59, before + 61);
		Do ("click NoTime", "click RewardHealth", "click WatchHealth");
		Assert.Equal (1, Fill ("HealthImage"));

		ConsoliAds.Instance.rewardedVideoLoaded = false;
		Do ("click NoHealth", "hit Player Hurdle", "click RewardTime");
		before = Timer;
		Do ("click WatchTime", "click RewardHealth", "click WatchHealth");
		Assert.Equal (before, Timer);
		// Without a loaded ad nothing is added: the timer is unchanged, health stays at 1 - 0.21 =
		// 0.79 after one hurdle, and the fail panel shows instead.
		Assert.Equal (0.79, Fill ("HealthImage"), 3);
		Assert.True (Shown ("RewardVideoFailPanel"));
		Do ("click NoFail");
		Assert.False (Shown ("RewardVideoFailPanel"));

		ConsoliAds.Instance.rewardedVideoLoaded = true;
		// With an ad loaded again, purpose 9 changes neither the timer nor health.
		Get<RewardedVideoHelper> ("RewardedVideo").watchVideoWithPurpose (9);
		Assert.Equal (before, Timer);
		Assert.Equal (0.79, Fill ("HealthImage"), 3);
	}

	[Fact]
	public void TestDriveShowsTheRingsOneAtATimeAndTheLastCompletes()
	{
		Drive (1);
		Assert.True (Shown ("Ring1"));
		Assert.False (Shown ("Ring2"));
		Do ("enter Ring1 Player");
		Assert.False (Shown ("Ring1"));
		Assert.True (Shown ("Ring2"));
		Assert.False (Shown ("Ring3"));
		// Each ring plays the coin sound once and shows the next; the third brings the particles,
		// and completion follows 2 s later.
		Assert.Equal (1, Get<AudioSource> ("Coin").playCount);
		Do ("enter Ring2 Player", "enter Ring3 Player");
		Assert.True (Shown ("Particles"));
		Do ("wait 2");
		Assert.True (Shown ("LevelCompPanel"));
	}

	[Fact]
	public void PassengersWalkToTheCarAndBoardingGivesItBack()
	{
		Drive (8);
		Transform walker = Game.Named ("Characters").transform;
		Vector3 start = walker.position;
		Do ("wait 1");
		Assert.Equal (start.ToString (), walker.position.ToString ());
		Do ("enter PickupPoint Player", "wait 7");
		Assert.True (Get<Rigidbody> ("Player").isKinematic);
		start = walker.position;
		Do ("wait 0.5");
		Vector3 goal = Game.Named ("targetL8").transform.position;
		// Half a second of walking matches MoveTowards with 1.5, a speed of 3 per second toward
		// targetL8; only x and z are compared, to one decimal.
		Vector3 expected = Vector3.MoveTowards (start, goal, 1.5f);
		Assert.Equal (expected.x, walker.position.x, 1);
		Assert.Equal (expected.z, walker.position.z, 1);
		Do ("enter DoorTrigger Characters");
		// Boarding closes the door, hides the passenger's parts and gives the car back its
		// controller and physics.
		Assert.Equal ("DoorClose", Get<Animator> ("Door").state);
		Assert.False (Get<SkinnedMeshRenderer> ("Body").enabled);
		Assert.False (Get<MeshRenderer> ("Hat").enabled);
		Assert.False (Get<CharacterController> ("Characters").enabled);
		Assert.False (Get<MeshRenderer> ("eye4").enabled);
		Assert.True (Get<RCC_CarControllerV3> ("Player").enabled);
		Assert.False (Get<Rigidbody> ("Player").isKinematic);
		Assert.True (Shown ("Destination"));
	}

	[Fact]
	public void TyreTurnsEachFrame()
	{
		Mission (1);
		float before = Game.Named ("Tyre").transform.rotation.eulerAngles.x;
		Do ("wait 0.1");
		// 0.1 s is five frames, so 50 degrees means 10 per frame; the check holds only while
		// before + 50 stays under 360, since Euler angles wrap into 0..360.
		Assert.Equal (before + 50, Game.Named ("Tyre").transform.rotation.eulerAngles.x);
	}
}
