/*
 * Drives the menu scene (0) and the loading scene (1) frame by frame through Game and Host. Each
 * test checks the draw list in Host.Drawn, where each line holds a kind, a name, x, y, width and
 * height. It also checks the log in Game.Output, PlayerPrefs and the static level flags on
 * menu_all. Menu resets that state and loads past the splash. Textures reduces a frame to its
 * names in draw order, so a whole screen compares as one string. The last test checks that the ads
 * factory's banner client reports a failed load to its listener.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashShowsFirstThenTheMenuAfterThreeSeconds ()
	{
		Game.Load (0);
		Game.Frames (1);
		// The splash BG1 fills the 1280 by 720 screen on the first frame, and 200 frames later the
		// menu's BG has replaced it.
		Assert.Contains ("texture BG1 0 0 1280 720", Host.Drawn);
		Game.Frames (200);
		Assert.Contains ("texture BG 0 0 1280 720", Host.Drawn);
		Assert.DoesNotContain ("texture BG1 0 0 1280 720", Host.Drawn);
	}

	/// <summary>The menu, past the splash and the Delay2 calls that its frames queued.</summary>
	static void Menu ()
	{
		// These flags and the volume are static, so an earlier test may have left them set, and
		// clearing them gives every test the same menu.
		menu_all.isQuit = menu_all.level11 = menu_all.level2 = menu_all.level3 = menu_all.level4 = false;
		AudioListener.volume = 1;
		Game.Load (0);
		Game.Frames (400);
	}

	static string Textures ()
	{
		// Keeps the second word of each line: "texture BG 0 0 1280 720" gives BG, and "button
		// style16 0 0 1280 720" gives style16.
		return string.Join (" ", Host.Drawn.Select (l => l.Split (' ')[1]));
	}

	static bool[] Levels ()
	{
		return new[] { menu_all.level11, menu_all.level2, menu_all.level3, menu_all.level4 };
	}

	[Fact]
	public void MusicButtonStopsTheMusicAndTheMenuKeepsItOff ()
	{
		Menu ();
		Game.Click ("musicOnText");
		Assert.EndsWith ("[audio] BGSound\n[audio] BGSound stops\n", Game.Output);
		// After scene 0 is loaded again with the music off, the log ends at the scene line, so
		// BGSound was not started again.
		Host.Load (0);
		Game.Frames (400);
		Assert.EndsWith ("stops\n[scene] 0\n", Game.Output);
		Game.Click ("musicOffText");
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.EndsWith ("[scene] 0\n[audio] BGSound\n", Game.Output);
	}

	[Fact]
	public void SoundButtonMutesTheListenerAndTheMenuKeepsItMuted ()
	{
		Menu ();
		Game.Click ("texSoundOn");
		Assert.Equal (0, AudioListener.volume);
		// The volume is put back to 1 by hand, so the 0 read after the load shows that loading the
		// menu mutes the listener again.
		AudioListener.volume = 1;
		Host.Load (0);
		Assert.Equal (0, AudioListener.volume);
		Game.Frames (400);
		Game.Click ("texSoundOff");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void PlayOpensTheLevelPagesWithArrowsBackAndTheTapHint ()
	{
		Menu ();
		Game.Click ("style1");
		Game.Frames (20);
		// Page one draws style6 (back to the menu), style10 (play), style25 (next page) and the
		// tap hint, whose texture becomes tap1 by frame 40 and tap2 by frame 60.
		Assert.Equal ("soundDialogue levelbg style6 style10 style25 tap", Textures ());
		Game.Frames (20);
		Assert.Contains ("tap1", Textures ());
		Game.Frames (20);
		Assert.Contains ("tap2", Textures ());
		Game.Click ("style25");
		Game.Frames (1);
		// Page two is locked: it shows the frame and LockTex instead of a play button, with
		// style25 forward and style26 back.
		Assert.Equal ("soundDialogue levelbg style6 frame LockTex style25 style26", Textures ());
		Game.Click ("style26");
		Game.Frames (1);
		Assert.Contains ("style10", Textures ());
		Game.Click ("style6");
		Game.Frames (1);
		Assert.Equal ("soundDialogue BG musicOnText texSoundOn style1 style14 style3 style15", Textures ());
	}

	[Fact]
	public void LevelsTwoAndThreeUnlockWhenTheLevelBeforeIsClearedAndAPickLoadsTheLoadingScene ()
	{
		string[] plays = { "style10", "style11", "style13", "style24" };
		for (int i = 0; i < 4; i++) {
			Menu ();
			Game.Click ("style1");
			for (int page = 0; page < i; page++)
				Game.Click ("style25");
			Game.Frames (1);
			if (i == 1 || i == 2) {
				Assert.Contains ("LockTex", Textures ());
				Assert.DoesNotContain (plays[i], Textures ());
				// Page i unlocks once the key of the level before it is 1, so i = 1 needs Level1
				// and i = 2 needs Level2; picking then loads scene 1 and sets only flag i.
				PlayerPrefs.SetInt ("Level" + i, 1);
				Game.Frames (1);
				Assert.DoesNotContain ("LockTex", Textures ());
			}
			Game.Click (plays[i]);
			Assert.Equal (1, Application.loadedLevel);
			Assert.Equal (Enumerable.Range (0, 4).Select (n => n == i), Levels ());
		}
	}

	[Fact]
	public void PagesDrawNeitherPlayNorLockForOtherKeyValuesAndOnlyTheirTitleOnceClosed ()
	{
		Menu ();
		Game.Click ("style1");
		Game.Click ("style25");
		// Level1 at 2 is neither cleared nor locked: no play button, no lock, no tap hint.
		PlayerPrefs.SetInt ("Level1", 2);
		Game.Frames (60);
		Assert.Equal ("soundDialogue levelbg style6 frame style25 style26", Textures ());
		// A page whose own key is set shows only its title.
		PlayerPrefs.SetInt ("leveltwo", 1);
		Game.Frames (1);
		Assert.Equal ("soundDialogue levelbg style6 leveltex2", Textures ());
		// leveltwo goes back to 0 so that page two's arrows return and style25 can move on to page
		// three, which still draws LockTex with its title.
		PlayerPrefs.SetInt ("leveltwo", 0);
		Game.Frames (1);
		Game.Click ("style25");
		PlayerPrefs.SetInt ("levelthree", 1);
		Game.Frames (1);
		Assert.Equal ("soundDialogue levelbg style6 LockTex leveltex3", Textures ());
	}

	[Fact]
	public void MoreAppsAndShareOpenTheirLinks ()
	{
		Menu ();
		Game.Click ("style14");
		Game.Click ("style3");
		Assert.Contains ("[url] https://play.google.com/store/apps/developer?id=", Game.Output);
		Assert.Contains ("[url] http://www.facebook.com/sharer.php?u=", Game.Output);
	}

	[Fact]
	public void HelpOverlayStaysUntilAnyKey ()
	{
		Menu ();
		Game.Click ("style15");
		Game.Frames (5);
		Assert.Contains ("button style16 0 0 1280 720", Host.Drawn);
		Host.Press (KeyCode.W);
		Game.Frames (2);
		Assert.DoesNotContain ("style16", Textures ());
	}

	[Fact]
	public void EscapeOpensTheExitDialogWhoseButtonsCloseItOrQuit ()
	{
		Menu ();
		Host.Press (KeyCode.Escape);
		Game.Frames (1);
		Assert.Equal ("texQuit Exit texNo texYes", Textures ());
		// texYes closes the dialog and leaves isQuit false; texNo is the button that logs [quit]
		// and sets Host.Quit.
		Game.Click ("texYes");
		Game.Frames (1);
		Assert.False (menu_all.isQuit);
		Assert.Contains ("BG", Textures ());
		Host.Press (KeyCode.Escape);
		Game.Frames (1);
		Assert.DoesNotContain ("[quit]", Game.Output);
		Game.Click ("texNo");
		Assert.Contains ("[quit]", Game.Output);
		Assert.True (Host.Quit);
	}

	[Fact]
	public void LoadingBarFillsThenThePickedLevelLoads ()
	{
		for (int i = 0; i < 4; i++) {
			Game.Load (1);
			// Only flag i is set, so i = 0 should land in scene 2 and i = 3 in scene 5.
			menu_all.level11 = i == 0;
			menu_all.level2 = i == 1;
			menu_all.level3 = i == 2;
			menu_all.level4 = i == 3;
			Game.Frames (20);
			// The bar gains green by frame 20, yellow by frame 60 and red by frame 90, then red1
			// and red2 just before the level loads and all flags are cleared.
			Assert.Equal ("green bullet", Textures ());
			Game.Frames (40);
			Assert.Equal ("green yellow bullet", Textures ());
			Game.Frames (30);
			Assert.Equal ("green yellow red bullet", Textures ());
			for (int f = 0; f < 60 && Application.loadedLevel == 1; f++)
				Game.Frames (1);
			Assert.Equal ("green yellow red red1 red2 bullet", Textures ());
			Assert.Equal (2 + i, Application.loadedLevel);
			Assert.DoesNotContain (true, Levels ());
		}
	}

	[Fact]
	public void LoadingWithNoLevelPickedStaysAndStartsTheBarOver ()
	{
		Game.Load (1);
		menu_all.level11 = menu_all.level2 = menu_all.level3 = menu_all.level4 = false;
		Game.Frames (10);
		// With no flag set, the bar stays at bullet through frame 160, yet green is back by frame
		// 190, so it has started over while the scene stays 1.
		Assert.Equal ("bullet", Textures ());
		Game.Frames (150);
		Assert.Equal ("bullet", Textures ());
		Game.Frames (30);
		Assert.Equal ("green bullet", Textures ());
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ZSavesWhatTheLastFrameDrewOnceAFrame ()
	{
		Menu ();
		foreach (string f in new[] { "ScreenShot0.png", "ScreenShot1.png", "ScreenShot2.png" })
			File.Delete (f);
		var last = Host.Drawn;
		// Holding Z for two frames writes files 0 and 1, and the first holds the draw list from
		// the frame before the hold.
		Host.Hold (KeyCode.Z, 2);
		Game.Frames (3);
		Assert.Equal (last, File.ReadAllLines ("ScreenShot0.png"));
		Assert.True (File.Exists ("ScreenShot1.png"));
		Assert.False (File.Exists ("ScreenShot2.png"));
	}

	class Listener : GoogleMobileAds.Common.IAdListener
	{
		public string failed;
		public void FireAdLoaded () { }
		public void FireAdFailedToLoad (string message) { failed = message; }
		public void FireAdOpened () { }
		public void FireAdClosing () { }
		public void FireAdClosed () { }
		public void FireAdLeftApplication () { }
	}

	[Fact]
	public void FactoryBannerClientTellsItsListenerThatNoAdLoaded ()
	{
		var listener = new Listener ();
		var client = GoogleMobileAds.GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient (listener);
		client.CreateBannerView ("banner", new AdSize (320, 50), AdPosition.Bottom);
		client.LoadAd (new AdRequest ());
		// The factory's banner client reports a load with the message No ad network.
		Assert.Equal ("No ad network", listener.failed);
	}
}
