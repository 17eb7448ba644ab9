/*
 * Drives the InGame scene through the base class's Open and Do command strings, then asserts on
 * static game state, scene objects, the captured log and player prefs. Each test sets the saved
 * level with pref commands, waits for start-up, then issues drags, clicks and waits whose timings
 * bracket when an effect must appear. The base constructor resets the mode flags, help flag and
 * bow, so tests needing timer or classic mode set those statics before Open.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// A level, played through the example's InGame scene: from the first aim "drag 0 0" hits the first
/// apple, each next one is 200 pixels right, the jar 400 and the target 800 pixels left.
/// </summary>
public class LevelTests : Play
{
	/// <summary>
	/// Counts non-overlapping matches; escaping keeps dots and parentheses literal, so a log entry
	/// such as "Level fail .." is matched exactly as written.
	/// </summary>
	static int Count (string text, string line) { return Regex.Matches (text, Regex.Escape (line)).Count; }

	[Fact]
	public void EachLevelSetsItsArrowsTimeAndApplesAndShowsItsLevelObject ()
	{
		// Both arrays are indexed by level minus one, so level 1 expects 3 arrows and 30 seconds
		// and level 20 expects 16 arrows and 120 seconds; each must keep 20 entries for the loop.
		int[] arrows = { 3, 5, 6, 6, 8, 9, 10, 9, 9, 10, 14, 12, 17, 13, 14, 13, 15, 14, 13, 16 };
		int[] seconds = { 30, 40, 50, 60, 80, 90, 85, 90, 90, 100, 110, 110, 120, 110, 120, 120, 120, 110, 120, 120 };
		// The private field is read by reflection from GameManager.obj; if it is renamed, GetField
		// returns null and the loop throws.
		var apples = typeof (GameManager).GetField ("appleToShoot", BindingFlags.Instance | BindingFlags.NonPublic);
		// Timer mode is on for the whole loop so that TimerText exists for the check made after
		// it.
		MenuPage.timerModeBool = true;
		for (int n = 1; n <= 20; n++) {
			Open ("InGame", "pref Level " + n, "wait 0.1");
			Assert.Equal (arrows [n - 1], GameController.totalArrows);
			Assert.Equal (seconds [n - 1], GameController.time_to_complete);
			// A level must need at least one apple and never more apples than the arrows it gives.
			Assert.InRange ((int)apples.GetValue (GameManager.obj), 1, arrows [n - 1]);
			Assert.Equal (arrows [n - 1].ToString (), Text ("arrowcount"));
			Assert.NotNull (Find ("Level" + n));
			// n % 20 + 1 names the following level and wraps 20 to 1, so each pass checks that the
			// next level's object is absent.
			Assert.Null (Find ("Level" + (n % 20 + 1)));
		}
		// The loop ends on level 20, whose 120 seconds show as 02:00.
		Assert.Equal ("02:00", Text ("TimerText"));

		// With timer mode off, the timer text object must not exist at all.
		MenuPage.timerModeBool = false;
		Open ("InGame", "pref Level 2", "wait 0.1");
		Assert.Null (Find ("TimerText"));
	}

	[Theory]
	[InlineData (1, 4000)]
	[InlineData (2, 4200)]
	[InlineData (3, 4500)]
	[InlineData (4, 4700)]
	[InlineData (5, 4900)]
	[InlineData (6, 5000)]
	[InlineData (0, 5100)]
	public void TheChosenBowIsShownWithItsStrength (int bow, int strength)
	{
		// Bow 0 is also a valid choice: it expects 5100 strength and two visible renderers,
		// including bow1.
		BowSwitcher.currentBow = bow;
		Open ("InGame", "pref Level 2", "wait 0.1");
		Assert.Equal (strength, GameController.bowStrength);
		// There is no bow0 object, so bow 0 is checked through bow1.
		Assert.True (Find ("bow" + (bow == 0 ? 1 : bow)).renderer.enabled);
		int shown = 0;
		for (int i = 1; i <= 6; i++)
			if (Find ("bow" + i).renderer.enabled)
				shown++;
		// Bow 0 expects two of the six bow renderers on; every other bow expects exactly one.
		Assert.Equal (bow == 0 ? 2 : 1, shown);
	}

	[Fact]
	public void AHeldDragFiresTheArrowInSlowMotionAndTheNextIsReadiedAfterTheReloadWait ()
	{
		Open ("InGame", "pref Level 2", "wait 0.5", "drag 0 500");
		var arrow = Find ("arr(Clone)");
		// The clone is checked right after release: speed 80 to one decimal, time scale 0.3, and
		// the bow's own arr object gone.
		Assert.Equal (80, arrow.rigidbody.velocity.magnitude, 1);
		Assert.Equal (0.3f, Time.timeScale);
		Assert.Null (Find ("arr"));
		// At 1.5 s time is back to normal but the count is still 5, the level 2 total; one second
		// later it drops to 4, a new arr is readied and the flown clone is removed.
		Do ("wait 1.5");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (5, GameController.totalArrows);
		Do ("wait 1");
		Assert.Equal (4, GameController.totalArrows);
		Assert.NotNull (Find ("arr"));
		Assert.Null (Find ("arr(Clone)"));
	}

	[Fact]
	public void AQuickTapIsAWrongShootAndATapDuringTheHandDownSkipsTheReloadWait ()
	{
		// A click with no drag launches nothing and leaves the readied arrow in place.
		Open ("InGame", "pref Level 2", "wait 0.5", "click Apple0", "wait 0.5");
		Assert.Null (Find ("arr(Clone)"));
		Assert.NotNull (Find ("arr"));
		// One second after a shot the count is still 5; a tap at this point readies the next arrow
		// at once and drops the count to 4.
		Do ("drag 0 500", "wait 1");
		Assert.Equal (5, GameController.totalArrows);
		Do ("click Apple0");
		Assert.Equal (4, GameController.totalArrows);
	}

	[Fact]
	public void LevelOneStartsPausedUnderTheHelpAndItsCloseButtonResumesAndBouncesTheHint ()
	{
		// Level 1 opens paused with time scale 0 under the help pop-up.
		Open ("InGame", "pref Level 1", "wait 0.5");
		Assert.True (GameController.gamePaused);
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Find ("helppop"));
		// While help is up, a drag must not fire and the pause button must not open its popup.
		Do ("drag 300 170");
		Assert.Null (Find ("arr(Clone)"));
		Assert.NotNull (Find ("helppop"));
		Do ("click PauseButton");
		Assert.Null (Find ("PausePopup"));
		Do ("click helpClose");
		Assert.False (GameController.gamePaused);
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Find ("helppop"));
		// Closing help sets helprun; at 1.6 s the hint is at x 0.11, and five seconds later it is
		// destroyed.
		Assert.True (GameController.helprun);
		Do ("wait 1.6");
		Assert.Equal (0.11f, Find ("arrowHint").transform.position.x, 3);
		Do ("wait 5");
		Assert.Null (Find ("arrowHint"));
	}

	[Fact]
	public void HittingEnoughApplesLoadsLevelCompleteAndTheNextAdventureStartPlaysTheNextLevel ()
	{
		// With 2 levels unlocked, the first drag hits the first apple and the next, 200 pixels
		// right, hits the second, so AppleShooted is 2 and Apple0 is gone.
		Open ("InGame", "pref Level 2", "pref LevelsUnlocked 2", "wait 0.5", "drag 0 0", "wait 3", "drag 200 0", "wait 3");
		Assert.Equal (2, PlayerPrefs.GetInt ("AppleShooted"));
		Assert.Null (Find ("Apple0"));
		// The third hit completes the level, but the scene switch to LevelComplete comes between
		// two and four seconds after it.
		Do ("drag 200 0", "wait 2");
		Assert.Equal ("InGame", Scene);
		Do ("wait 2");
		Assert.Equal ("LevelComplete", Scene);
		// After going home from the result screen and pressing play, the saved level must be 3.
		Do ("wait 1", "click home", "wait 2.2", "click PlayBtn");
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void TheLastArrowMissedFailsTheLevelOnceAndPauseIsThenRefused ()
	{
		// These three shots use all 3 arrows of level 1 without completing it; the fail screen is
		// expected between 2.5 and 5 seconds after the last.
		Open ("InGame", "pref Level 1", "wait 0.2", "click helpClose", "drag 0 500", "wait 3", "drag 0 0", "wait 3", "drag 0 0", "wait 2.5");
		Assert.Null (Find ("LevelFailScreen"));
		Do ("wait 2.5");
		Assert.NotNull (Find ("LevelFailScreen"));
		Assert.Contains ("Level fail ..", Log);
		// The fail actions must be logged exactly once, even though the fail check can run again.
		Assert.Equal (1, Count (Log, "runActions LEVELFAIL_page"));
		Do ("wait 2");
		// After failing, time stays stopped and the pause button neither opens its popup nor
		// leaves the scene.
		Assert.Equal (0, Time.timeScale);
		Do ("click PauseButton");
		Assert.Null (Find ("PausePopup"));
		Assert.Equal ("InGame", Scene);
	}

	[Fact]
	public void ATapThatReadiesTheLastArrowEarlyLeavesItToBeShotBeforeTheLevelFails ()
	{
		// A tap one second after the second shot readies the third arrow early; four seconds on,
		// one arrow is left and the level has not failed.
		Open ("InGame", "pref Level 1", "wait 0.2", "click helpClose", "drag 0 500", "wait 3", "drag 0 500", "wait 1", "click Apple0", "wait 4");
		Assert.Equal (1, GameController.totalArrows);
		Assert.Null (Find ("LevelFailScreen"));
		Do ("drag 0 500", "wait 5");
		Assert.NotNull (Find ("LevelFailScreen"));
	}

	[Fact]
	public void ALevelCompletedByTimeBeforeItsLastArrowIsCheckedIsNotFailed ()
	{
		// Level 4 in timer mode gives 6 arrows: five shots, a long wait, then the sixth.
		MenuPage.timerModeBool = true;
		Open ("InGame", "pref Level 4", "wait 0.5");
		for (int k = 1; k < 6; k++)
			Do ("drag 0 500", "wait 2.5");
		Do ("wait 33.5", "drag 0 500", "wait 3");
		// LEVELCOMPLETE is set before the last arrow's fail check, which must then leave the fail
		// screen off.
		Assert.True (GameController.LEVELCOMPLETE);
		Do ("wait 2");
		Assert.Null (Find ("LevelFailScreen"));
	}

	[Fact]
	public void TheTimerCountsDownAndFailsTheLevelAtZero ()
	{
		MenuPage.timerModeBool = true;
		Open ("InGame", "pref Level 2", "wait 0.5");
		// Level 2 allows 40 seconds, shown as 00:40; at 39.5 s there is no fail, and at 41 s the
		// display reads 00:00 and the fail screen is up.
		Assert.Equal ("00:40", Text ("TimerText"));
		Do ("wait 39");
		Assert.Null (Find ("LevelFailScreen"));
		Do ("wait 1.5");
		Assert.Equal ("00:00", Text ("TimerText"));
		Assert.NotNull (Find ("LevelFailScreen"));
		Do ("wait 2");
		// The fail actions run once even though the timer fail and later checks can both reach
		// them.
		Assert.Equal (1, Count (Log, "runActions LEVELFAIL_page"));
	}

	[Fact]
	public void PauseShowsThePopupAndStopsTime ()
	{
		Open ("InGame", "pref Level 2", "wait 0.5", "click PauseButton", "wait 1");
		Assert.NotNull (Find ("PausePopup"));
		// Pause stops time, and no arrow clone exists while paused.
		Assert.Equal (0, Time.timeScale);
		Assert.Null (Find ("arr(Clone)"));
	}

	[Fact]
	public void ClassicModeMovesThePlayerBackForTheNextDistanceWithAStrongerBow ()
	{
		// Classic mode on level 1: after the first hit, a 15F next distance is announced while
		// strength is still 4000.
		MenuPage.classicMode = true;
		Open ("InGame", "pref Level 1", "wait 0.5", "drag 0 0", "wait 3");
		Assert.Equal ("Next Distance:15F", Text ("DistanceAnim"));
		Assert.Equal (4000, GameController.bowStrength);
		// Nextlevel moves the Player to x -10, puts an apple on a head and raises strength to
		// 4200, the bow 2 value from the bow test.
		Do ("click Nextlevel", "wait 1");
		Assert.Equal (-10, Find ("Player").transform.position.x, 3);
		Assert.NotNull (Find ("headApple(Clone)"));
		Assert.Equal (4200, GameController.bowStrength);
		Assert.Equal ("Distance:15F", Text ("Distance"));
		// Hitting the head apple removes it and announces 20F as the next distance.
		Do ("drag 0 0", "wait 3.5");
		Assert.Null (Find ("headApple(Clone)"));
		Assert.Equal ("Next Distance:20F", Text ("DistanceAnim"));
	}

	[Fact]
	public void JarAndTargetScoreStatusCheckCompletesWithItsBonusAndTheTotalTakesTheScore ()
	{
		MenuPage.timerModeBool = true;
		// Timer mode on level 1 with a saved total of 100: the first drag 400 left removes the jar
		// and scores 500.
		Open ("InGame", "pref Level 1", "pref TotalScore 100", "wait 0.2", "click helpClose", "drag -400 0", "wait 3");
		Assert.Null (Find ("jar"));
		Assert.Equal (500, GameController.score);
		Assert.Equal ("500", Find ("Score").GetComponent<TextMesh> ().text);
		// The second drag releases split7 from kinematic and adds 800 to 999 points; the shown
		// score is num_targets_score, which is that gain or one more.
		Do ("drag -400 0", "wait 0.5");
		Assert.False (Find ("split7").rigidbody.isKinematic);
		int target = GameController.score - 500;
		Assert.InRange (target, 800, 999);
		Assert.Equal (Find ("Score").GetComponent<TextMesh> ().text, GameController.num_targets_score.ToString ());
		Assert.InRange (GameController.num_targets_score - target, 0, 1);
		Do ("wait 2.5", "drag 800 0", "wait 2.8");
		Assert.True (GameController.LEVELCOMPLETE);
		// The bonus is 20 points times (30 minus timer), for example 300 when timer is 15; the
		// beep has stopped by completion.
		Assert.Equal ((30 - GameController.timer) * 20, GameController.bonusscore);
		Assert.False (Find ("beep").audio.isPlaying);
		Do ("wait 1");
		Assert.Equal ("LevelComplete", Scene);
		// The result scene adds this level's score to the earlier total of 100.
		Assert.Equal (100 + GameController.score, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void TheTwentiethLevelCompletedLoadsTheGameWinPageAndUnlocksTheNext ()
	{
		// On level 20, ten hits, each aimed 200 pixels right of the one before, lead to
		// GameWinPage and raise LevelsUnlocked to 21.
		Open ("InGame", "pref Level 20", "pref LevelsUnlocked 20", "wait 0.5", "drag 0 0", "wait 3");
		for (int k = 1; k < 10; k++)
			Do ("drag 200 0", "wait 3");
		Do ("wait 1");
		Assert.Equal ("GameWinPage", Scene);
		Assert.Equal (21, PlayerPrefs.GetInt ("LevelsUnlocked"));
	}

	[Fact]
	public void CharactersLoopTheirPosesUntilTheLevelFailsAndTheJugglerSwapsApples ()
	{
		Open ("InGame", "pref Level 2", "wait 0.7");
		var pose = Find ("Character").GetComponent<Animation> ();
		// At 0.7 s the character is in LeftHand and the juggler has no left apple; two seconds
		// later the juggler idles in IdleS2 holding only its left apple.
		Assert.Equal ("LeftHand", pose.clip);
		Assert.Null (Find ("AppleLeft"));
		Do ("wait 2");
		Assert.Equal ("IdleS2", Find ("Juggler").GetComponent<Animation> ().clip);
		Assert.NotNull (Find ("AppleLeft"));
		Assert.Null (Find ("AppleRight"));
		// Setting levelFailed directly must stop the pose loop, so the clip stays the same over
		// the next three seconds.
		GameManager.levelFailed = true;
		Do ("wait 3");
		string last = pose.clip;
		Do ("wait 3");
		Assert.Equal (last, pose.clip);
	}

	[Fact]
	public void AMissedArrowSticksInTheGroundAndAnAppleHitLeavesItsEffects ()
	{
		// A downward drag lands the arrow; by 1.7 s the clone is parented to Ground and its
		// Rigidbody is removed.
		Open ("InGame", "pref Level 2", "wait 0.5", "drag 0 -500", "wait 1.7");
		var stuck = Find ("arr(Clone)");
		Assert.Equal ("Ground", stuck.transform.parent.name);
		Assert.Null (stuck.rigidbody);
		// The next shot leaves an apple effect whose particle system starts disabled, loses its
		// editorOnly child and turns on a second later; the flying piece's detach link is its
		// crumbs child.
		Do ("wait 3", "drag 0 500", "wait 0.5");
		var effect = Find ("AppleEffect(Clone)");
		Assert.False (effect.GetComponent<NcParticleSystem> ().enabled);
		Assert.Null (effect.transform.FindChild ("editorOnly"));
		var flying = Find ("AppleEffectPr(Clone)");
		Assert.Equal (flying.transform.FindChild ("crumbs").gameObject, flying.GetComponent<NcDetachObject> ().m_LinkGameObject);
		Do ("wait 1");
		Assert.True (effect.GetComponent<NcParticleSystem> ().enabled);
		Do ("wait 3");
		// The effect clone is removed within four more seconds.
		Assert.Null (Find ("AppleEffect(Clone)"));
	}

	[Fact]
	public void GameDecorationsFollowAndTurnAndTheMusicPlays ()
	{
		Open ("InGame", "pref Level 2", "wait 1");
		Assert.Equal (Find ("swingFront").transform.position.z, Find ("swing").transform.position.z);
		// The birds have turned away from the identity rotation, so w is below 0.999.
		Assert.True (Find ("birds").transform.rotation.w < 0.999f);
		Assert.True (Find ("soundbg").audio.isPlaying);
	}
}
