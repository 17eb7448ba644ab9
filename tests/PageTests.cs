/*
 * Opens each non-game scene through the base class, then asserts the scene name, player prefs,
 * MenuPage's static mode flags and the calls written to the captured log. Moves into gameplay or
 * the store go through Loading, whose destination is the static Loading.levelName, so several
 * tests check that name instead of waiting for the load. Tests needing a mode set MenuPage's flags
 * before Open, because the base constructor clears them.
 */
using UnityEngine;
using Xunit;

/// <summary>The pages around the game: menu, loading, bows, store, settings and the result screens.</summary>
public class PageTests : Play
{
	[Fact]
	public void MenuModesSetTheFlagsAndTheLevelThenGoThroughLoadingToTheBows ()
	{
		// With no prefs set, play saves 1 for LevelsUnlocked and Level, leaves both modes off and
		// goes to Loading, which reaches BowSelectionPage within 2.1 s.
		Open ("MenuPage", "wait 0.1", "click PlayBtn");
		Assert.Equal ("Loading", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		Assert.False (MenuPage.classicMode || MenuPage.timerModeBool);
		Do ("wait 2.1");
		Assert.Equal ("BowSelectionPage", Scene);

		// Timer mode with 25 levels unlocked picks level 20, so the saved level is capped at the
		// last level.
		Open ("MenuPage", "pref LevelsUnlocked 25", "wait 0.1", "click TimerBtn");
		Assert.True (MenuPage.timerModeBool);
		Assert.Equal (20, PlayerPrefs.GetInt ("Level"));

		// Classic mode with 9 unlocked keeps the stored level 4, turns timer mode off and aims
		// Loading at BowSelectionPage.
		Open ("MenuPage", "pref LevelsUnlocked 9", "pref Level 4", "wait 0.1", "click ClassicBtn");
		Assert.True (MenuPage.classicMode);
		Assert.False (MenuPage.timerModeBool);
		Assert.Equal (4, PlayerPrefs.GetInt ("Level"));
		Assert.Equal ("BowSelectionPage", Loading.levelName);
	}

	[Fact]
	public void MenuGuiButtonsAskTheShareServiceAndOpenTheStore ()
	{
		// Each share button logs its own service call with the share text, and the promo code
		// button goes through an Android Java class call; none of them changes the scene.
		Open ("MenuPage", "wait 0.1", "click Whatsapp", "click Twitter", "click FB Messenger", "click PromoCode", "click FB Share");
		Assert.Contains ("gameConfigs.runActions MENU_page", Log);
		Assert.Contains ("gameConfigs.shareWhatsapp I am Playing this game http://share.example/mt/wa/", Log);
		Assert.Contains ("gameConfigs.shareTwitter I am Playing this game http://share.example/mt/tw/", Log);
		Assert.Contains ("gameConfigs.shareFBMessenger I am Playing this game http://share.example/mt/fm/", Log);
		Assert.Contains ("AndroidJavaClass com.example.passmsg.MainActivity.showPromoCode(Enter Promo code to Unlock All Levels.., 2015)", Log);
		Assert.Equal ("MenuPage", Scene);
		Do ("click Go Store");
		Assert.Equal ("store", Scene);
	}

	[Fact]
	public void LoadingGrowsItsDotsTurnsTheSpinnerAndThenLoadsTheNamedScene ()
	{
		// The destination is set before opening; at 1.2 s the text has two dots and the spinner
		// has turned, and the named scene replaces Loading between 1.8 and 2.1 s.
		Loading.levelName = "Settings";
		Open ("Loading", "wait 1.2");
		Assert.Equal ("Loading..", Find ("LoadingText").GetComponent<TextMesh> ().text);
		Assert.True (Find ("spinner").transform.rotation.w < 0.99f);
		Do ("wait 0.6");
		Assert.Equal ("Loading", Scene);
		Do ("wait 0.3");
		Assert.Equal ("Settings", Scene);
	}

	[Fact]
	public void BowsSlideABuyWithEnoughCoinsUnlocksTheBowAndItsPlayButtonStartsTheGame ()
	{
		// With 30000 coins there is no left arrow yet; RightArrow slides AllBows to x -12 in about
		// a second and shows LeftArrow.
		Open ("BowSelectionPage", "pref TotalScore 30000", "wait 0.1");
		Assert.Equal ("30000", Text ("TotalMoney"));
		Assert.Null (Find ("LeftArrow"));
		Do ("click RightArrow", "wait 1");
		Assert.Equal (-12, Find ("AllBows").transform.position.x, 2);
		Assert.NotNull (Find ("LeftArrow"));
		Assert.Null (Find ("PlayBtn2"));
		// Buying bow 2 costs 25000 (30000 down to 5000), saves the total, stores Bow2UnLocked as
		// "true" and swaps BuyBtn2 for PlayBtn2.
		Do ("click BuyBtn2");
		Assert.Equal ("5000", Text ("TotalMoney"));
		Assert.Equal (5000, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal ("true", PlayerPrefs.GetString ("Bow2UnLocked"));
		Assert.Null (Find ("BuyBtn2"));
		Do ("click PlayBtn2", "wait 2.1");
		Assert.Equal ("InGame", Scene);
		// In the game, bow 2 is then shown instead of bow1, with 4200 strength.
		Do ("pref Level 2", "wait 0.1");
		Assert.Equal (4200, GameController.bowStrength);
		Assert.True (Find ("bow2").renderer.enabled);
		Assert.False (Find ("bow1").renderer.enabled);

		Open ("BowSelectionPage", "wait 0.1", "click Bow_HomeBtn");
		Assert.Equal ("MenuPage", Scene);
	}

	[Theory]
	[InlineData (20000, "false")]
	[InlineData (30000, "maybe")]
	public void ABuyWithTooFewCoinsOrAKeyThatIsNotFalseGoesToTheStore (int coins, string key)
	{
		// 20000 coins is below bow 2's 25000 price, and "maybe" is a key that is not "false"; both
		// send the buy to Loading with StorePage and leave coins and key unchanged.
		Open ("BowSelectionPage", "pref TotalScore " + coins, "pref Bow2UnLocked " + key, "wait 0.1", "click RightArrow", "wait 1", "click BuyBtn2");
		Assert.Equal ("Loading", Scene);
		Assert.Equal ("StorePage", Loading.levelName);
		Assert.Equal (coins, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (key, PlayerPrefs.GetString ("Bow2UnLocked"));
	}

	[Fact]
	public void StoreAndSettingsSlideTheirPanelsInAndTheirHomeButtonsGoToTheMenu ()
	{
		// By 1.3 s the store's home button, inner background and cash panels have slid to their
		// resting positions; BuyBtn1 does not leave the scene.
		Open ("StorePage", "wait 1.3");
		Assert.Equal (5.4f, Find ("HomeBtn").transform.position.x, 2);
		Assert.Equal (0, Find ("storeInnerBg").transform.position.x, 2);
		Assert.Equal (0, Find ("cashBgs").transform.position.y, 2);
		Do ("click BuyBtn1");
		Assert.Equal ("StorePage", Scene);
		Do ("click HomeBtn");
		Assert.Equal ("MenuPage", Scene);

		Open ("Settings", "wait 0.5");
		Assert.Equal (0.43f, Find ("igm").transform.position.x, 2);
		Assert.Equal (0.8f, Find ("soundoff").transform.position.x, 2);
		Do ("click home");
		Assert.Equal ("MenuPage", Scene);
	}

	[Fact]
	public void TheResultScreenAddsTheScoreToTheTotalAndUnlocksOnlyAtOrBeyondTheUnlockedLevel ()
	{
		// Score 40 plus total 60 gives 100, shown in a GUI label; level 3 is below the 5 unlocked,
		// so LevelsUnlocked stays 5.
		Open ("LevelComplete", "pref Level 3", "pref LevelsUnlocked 5", "pref Score 40", "pref TotalScore 60", "wait 1");
		Assert.Equal (100, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Contains (Engine.gui, g => g.text == "100");
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Assert.Contains ("gameConfigs.runActions LEVELFAIL_page", Log);

		// Winning at level 5 with 5 unlocked raises LevelsUnlocked to 6; the more button opens a
		// store search.
		Open ("GameWinPage", "pref Level 5", "pref LevelsUnlocked 5", "wait 1");
		Assert.Equal (6, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Do ("click more");
		Assert.Contains ("OpenURL market://search?q=pub:Sample Studios", Log);
		Do ("click home", "wait 2.1");
		Assert.Equal ("MenuPage", Scene);

		// In classic mode the same level 5 result unlocks nothing.
		MenuPage.classicMode = true;
		Open ("LevelComplete", "pref Level 5", "pref LevelsUnlocked 5", "wait 1");
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelsUnlocked"));
	}

	[Fact]
	public void MenuDecorationsCycleMoveAndToggle ()
	{
		Open ("MenuPage", "wait 1.3");
		// At 1.3 s the decorations are mid-cycle: sprites on their second frames, and the arrow,
		// spark, icon and scale have moved from their rest values.
		Assert.Equal ("type1_1", Find ("type1").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("type4_2", Find ("type4").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.NotEqual (0.7f, Find ("type1Arrow").transform.position.x);
		Assert.InRange (Find ("type2").transform.localScale.y, 0, 0.99f);
		Assert.NotEqual (-5f, Find ("spark1").transform.position.x);
		Assert.NotEqual (1f, Find ("MGIcon").transform.localScale.x);
		Do ("wait 3.7");
		// By 5 s type1 has cycled back to its first frame; clicking downnew swaps its texture to
		// upnew.
		Assert.Equal ("type1_0", Find ("type1").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("downnew", Find ("downnew").guiTexture.texture.name);
		Do ("click downnew");
		Assert.Equal ("upnew", Find ("downnew").guiTexture.texture.name);

		Open ("Settings", "wait 0.1", "click igm");
		// The igm button enables the scene's Camera object, and no main camera is then found.
		Assert.True (Find ("Camera").camera.enabled);
		Assert.Null (Camera.main);
	}
}
