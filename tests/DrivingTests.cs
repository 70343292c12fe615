/*
 * Plays levels through the host's scripted lines and checks parking and pickup timing, health
 * loss, checkpoints, boxes and explosion triggers. Each case starts from Session's fresh game,
 * reaches a running level with Drive, then sends enter, hit, click and wait lines and reads back
 * bars, shown objects and component state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests : Session
{
	[Fact]
	public void ParkingFillsTheBarInAboutSevenSecondsAndLeavingEmptiesIt()
	{
		Drive (5);
		Do ("enter Destination Player", "wait 3");
		// 0.45 after 3 s means the bar fills at 0.15 per second, so a full bar needs about 6.67 s,
		// which the 6.6 s and 6.7 s checks below bracket.
		Assert.Equal (0.45, Fill ("ParkImage"), 2);
		Do ("leave Destination Player", "wait 1");
		// Leaving sets the bar back to 0 rather than pausing it, so the next parking starts from
		// empty.
		Assert.Equal (0, Fill ("ParkImage"));
		Do ("enter Destination Player", "wait 6.6");
		Assert.False (Shown ("Particles"));
		Do ("wait 0.1");
		Assert.True (Shown ("Particles"));
	}

	[Fact]
	public void LevelThreePickupFreezesTheCarOpensTheDoorAndShowsTheDestination()
	{
		Drive (3);
		Do ("hit Player Hurdle", "click RewardHealth", "click WatchHealth", "click NoHealth");
		Do ("enter PickupPoint Player", "wait 7");
		Assert.False (Get<RCC_CarControllerV3> ("Player").enabled);
		Assert.True (Get<Rigidbody> ("Player").isKinematic);
		Assert.Equal ("DoorOpen", Get<Animator> ("Door").state);
		Assert.True (Get<Animator> ("charactor1").enabled);
		Assert.True (Get<Animator> ("charactor2").enabled);
		Assert.False (Shown ("PickupPoint"));
		Assert.False (Get<Image> ("TempParkImage").enabled);
		Assert.True (Shown ("Destination"));
		Assert.True (Get<Text> ("InstructionText").alpha > 0.9f);
		Do ("wait 6");
		// Six more seconds take the instruction text's alpha from above 0.9 to 0, so its fade ends
		// inside that span.
		Assert.Equal (0, Get<Text> ("InstructionText").alpha, 3);
	}

	[Fact]
	public void LevelTenPicksUpWithoutStoppingThenParksWithTheSpeechAndCameraSwap()
	{
		Drive (10);
		Do ("enter PickupPoint Player", "wait 7");
		Assert.True (Get<RCC_CarControllerV3> ("Player").enabled);
		Assert.False (Shown ("PickupPoint"));
		Assert.True (Shown ("Destination"));
		Do ("enter Destination Player", "wait 7");
		Assert.True (Shown ("speech"));
		Assert.True (Shown ("camera"));
		Assert.False (Shown ("RCCCamera"));
		Do ("wait 2");
		Assert.True (Shown ("LevelCompPanel"));
		// opl stays at the 9 that Mission set, yet the Level10 button is open once the level list
		// has had a frame.
		Assert.Equal (9, PlayerPrefs.GetInt ("opl"));
		Do ("click Next", "click Play", "wait 0.02");
		Assert.True (Get<Button> ("Level10").interactable);
		Assert.DoesNotContain ("Exception", output.ToString ());
	}

	[Fact]
	public void HurdlesAndExplosionRangesDrainHealthToAFailure()
	{
		Drive (5);
		Do ("hit Player Hurdle", "hit Player Hurdle", "hit Player Hurdle", "hit Player Hurdle");
		// Each hurdle costs 0.21 of health: four leave 1 - 4 × 0.21 = 0.16, and a fifth goes below
		// zero, which fails the level.
		Assert.Equal (0.16, Fill ("HealthImage"), 3);
		Assert.False (Shown ("LevelFailPanel"));
		Do ("hit Player Hurdle");
		Assert.True (Shown ("LevelFailPanel"));

		Do ("click Replay", "click Play", "click Level5", "click OK", "enter ExplosionRange Player");
		// One explosion range costs 0.1, so the nine more below bring health to 0.
		Assert.Equal (0.9, Fill ("HealthImage"), 3);
		for (int i = 0; i < 9; i++) {
			Do ("enter ExplosionRange Player");
		}
		Assert.True (Shown ("LevelFailPanel"));
	}

	[Fact]
	public void CheckpointsAddFifteenSecondsOnceAndTheSixthShowsTheDestination()
	{
		Drive (2);
		float before = Timer;
		Do ("enter CheckPoint1 Player");
		// The checkpoint adds 15 s, and the extra 0.02 is one frame of countdown that the
		// assertion allows for.
		Assert.Equal (before + 15 - 0.02, Timer, 3);
		Assert.Null (Game.Named ("CheckPoint1"));
		Assert.True (Get<Text> ("checkPointTime").alpha > 0.9f);
		Do ("enter CheckPoint2 Player", "enter CheckPoint3 Player", "enter CheckPoint4 Player", "enter CheckPoint5 Player");
		Assert.False (Shown ("Destination"));
		Do ("enter CheckPoint6 Player");
		Assert.True (Shown ("Destination"));
	}

	[Fact]
	public void SixBoxesOnLevelFourShowTheDestination()
	{
		Drive (4);
		Do ("enter Box1 Player", "enter Box2 Player", "enter Box3 Player", "enter Box4 Player", "enter Box5 Player");
		Assert.Null (Game.Named ("Box5"));
		Assert.False (Shown ("Destination"));
		Do ("enter Box6 Player");
		Assert.True (Shown ("Destination"));
		Assert.False (Shown ("Boxes"));
	}

	[Fact]
	public void ExplosionTriggersFireTheExplosionsInOrder()
	{
		Drive (6);
		Assert.NotNull (GameObject.Find ("Environment2(Clone)"));
		Do ("enter ExplosionTrig4 Player");
		// ExplosionTrig4 fires Explosion1, not Explosion4: the explosions go off in their own
		// order, one per trigger entered.
		Assert.True (Shown ("Explosion1"));
		Assert.False (Shown ("Explosion4"));
		Do ("enter ExplosionTrig1 Player", "enter ExplosionTrig2 Player", "enter ExplosionTrig3 Player", "enter ExplosionTrig5 Player");
		Assert.True (Shown ("Explosion5"));
		Assert.False (Shown ("Explosion6"));
		Do ("enter ExplosionTrig6 Player");
		Assert.True (Shown ("Explosion6"));
		Assert.Equal (6, Get<AudioSource> ("bomb").playCount);
	}
}
