using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>How many printed lines start with what.</summary>
	static int Count (string what)
	{
		return Game.Output.Split ('\n').Count (l => l.StartsWith (what));
	}

	static float BarWidth ()
	{
		return Game.Find ("texture clockFG")[2];
	}

	static T Get<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	/// <summary>Loads the level with no hit, overlay or zoom left from an earlier test, and plays a frame.</summary>
	static void Play (int scene)
	{
		Statusb.blood12 = Status.blood1 = FPSInputController.slider = false;
		Gun.SliderValue = 0;
		Game.Load (scene);
		Game.Frames (1);
	}

	[Fact]
	public void HudBarFollowsHealthWarnsOnceUnder180AndShowsHits ()
	{
		Play (2);
		GameObject health = Get<GamePlay> ("GameManager").health;
		Assert.Equal (283.3f, BarWidth ());
		Assert.False (health.activeSelf);
		GamePlay.playerHealth = 500;
		Game.Frames (2);
		Assert.Equal (141.7f, BarWidth ());
		Assert.True (health.activeSelf);
		Assert.Equal (1, Count ("[audio] zombieAttack2"));
		Assert.Equal (0, Count ("[audio] zombieAttack1"));
		GamePlay.playerHealth = 170;
		Game.Frames (1);
		GamePlay.playerHealth = 100;
		Game.Frames (1);
		Assert.Equal (28.3f, BarWidth ());
		Assert.Equal (3, Count ("[audio] zombieAttack2"));
		Assert.Equal (1, Count ("[audio] zombieAttack1"));
	}

	/// <summary>How many of the player's controls are on.</summary>
	static int Controls ()
	{
		GameObject player = GameObject.Find ("Player");
		return new Behaviour[] { player.GetComponent<FPSController> (), player.GetComponent<FPSInputController> (), player.GetComponent<GunHanddle> () }.Count (b => b.enabled);
	}

	[Fact]
	public void PauseStopsEnemiesAndControlsShowsOneAdThenResumesRestartsOrLeaves ()
	{
		Play (2);
		Game.Click ("texPause");
		Game.Frames (10);
		Assert.True (GamePlay.isPause);
		Assert.Null (GameObject.Find ("Tanks"));
		Assert.Equal (0, Controls ());
		Assert.Equal (1, Count ("[ad] interstitial"));
		Game.Click ("style4");
		Assert.NotNull (GameObject.Find ("Tanks"));
		Assert.Equal (3, Controls ());
		Host.Press (KeyCode.Escape);
		Game.Frames (2);
		// One pause ad a scene load.
		Assert.Equal (1, Count ("[ad] interstitial"));
		Game.Click ("style5");
		Assert.Equal (2, Count ("[scene] 2"));

		// Scene 4 starts with its marines off: resume turns them on, pause off again.
		Play (4);
		MarineTroopHitDownToRunc[] marines = { Get<MarineTroopHitDownToRunc> ("M1"), Get<MarineTroopHitDownToRunc> ("M2"), Get<MarineTroopHitDownToRunc> ("M3"), Get<MarineTroopHitDownToRunc> ("M4") };
		Host.Press (KeyCode.Escape);
		Game.Frames (2);
		Game.Click ("style4");
		Assert.All (marines, m => Assert.True (m.enabled));
		Host.Press (KeyCode.Escape);
		Game.Frames (2);
		Assert.All (marines, m => Assert.False (m.enabled));
		Assert.Null (GameObject.Find ("Tanks"));
		Assert.Equal (0, Controls ());
		Game.Click ("style6");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PauseIgnoresEscapeAndOnLevelTwoResumeWakesOnlyM1 ()
	{
		Play (3);
		Host.Press (KeyCode.Escape);
		Game.Frames (2);
		Host.Press (KeyCode.Escape);
		Game.Frames (2);
		Assert.True (GamePlay.isPause);
		Game.Click ("style4");
		Assert.True (Get<MarineTroopHitDownToRunc> ("M1").enabled);
		Assert.False (Get<MarineTroopHitDownToRunc> ("M2").enabled);
		// Death while paused shows the game-over screen, not the pause dialog.
		Host.Press (KeyCode.Escape);
		Game.Frames (2);
		GamePlay.playerHealth = 0;
		Game.Frames (1);
		Assert.NotNull (Game.Find ("texture levelFail"));
		Assert.Null (Game.Find ("texture gamePause"));
	}

	[Fact]
	public void GameOverSavesBestOnceShowsOneAdAndRetriesOrLeaves ()
	{
		Play (2);
		GamePlay.score = 4;
		GamePlay.playerHealth = 0;
		Game.Frames (30);
		Assert.Equal (4, PlayerPrefs.GetInt ("bestScore"));
		Assert.Equal (1, Count ("[ad] interstitial"));
		Assert.NotNull (Game.Find ("texture levelFail"));
		Game.Click ("style5");
		Assert.Equal (2, Count ("[scene] 2"));
		// A lower score keeps the best; each death shows its own ad.
		Game.Frames (1);
		GamePlay.playerHealth = 0;
		Game.Frames (30);
		Assert.Equal (4, PlayerPrefs.GetInt ("bestScore"));
		Assert.Equal (2, Count ("[ad] interstitial"));
		Game.Click ("style6");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ScoreAndBestShowOnLastLevelOnly ()
	{
		Play (2);
		Assert.DoesNotContain (Host.Drawn, l => l.StartsWith ("label"));
		Play (5);
		GamePlay.score = 2;
		PlayerPrefs.SetInt ("bestScore", 5);
		Game.Frames (1);
		Assert.NotNull (Game.Find ("label Score : 2"));
		Assert.NotNull (Game.Find ("label Best   : 5"));
	}

	[Fact]
	public void Fire2ShowsZoomSliderThatNarrowsTheView ()
	{
		Play (2);
		Assert.DoesNotContain (Host.Drawn, l => l.StartsWith ("slider"));
		Host.Press (KeyCode.Mouse1);
		Game.Frames (1);
		// The slider runs from 3 at its top to 0 at its bottom.
		float[] r = Game.Find ("slider 0");
		Host.Click (r[0] + 1, r[1] + r[3] / 3);
		Game.Frames (2);
		Assert.Equal (2, Gun.SliderValue, 2);
		Assert.Equal (26.67f, Camera.main.fieldOfView, 1);
		Host.Click (r[0] + 1, r[1] + r[3] * 2 / 3);
		Game.Frames (2);
		Assert.Equal (43.33f, Camera.main.fieldOfView, 1);
		Host.Press (KeyCode.Mouse1);
		Game.Frames (2);
		Assert.DoesNotContain (Host.Drawn, l => l.StartsWith ("slider"));
		Assert.Equal (60, Camera.main.fieldOfView);
	}

	static void Fire ()
	{
		Host.Press (KeyCode.Mouse0);
		Game.Frames (2);
	}

	[Fact]
	public void PlayerWalksTurnsAndAShotKillsAndScores ()
	{
		// M1 stands on the player's line at the start; a second shot while it dies scores nothing.
		Play (2);
		Fire ();
		Fire ();
		Assert.Equal (1, GamePlay.score);
		Assert.NotNull (GameObject.Find ("M1"));
		Game.Frames (60);
		Assert.Null (GameObject.Find ("M1"));
		Transform player = GameObject.Find ("Player").transform;
		// Into the first zone, which spawns soldiers ahead; they have no dying state and go at once.
		Host.Hold (KeyCode.W, 30);
		Game.Frames (30);
		Assert.Equal (3, player.position.z, 1);
		Assert.NotNull (GameObject.Find ("Soldier(Clone)"));
		int enemies = GameObject.FindGameObjectsWithTag ("Enemy").Length;
		Fire ();
		Assert.Equal (2, GamePlay.score);
		Assert.Equal (enemies - 1, GameObject.FindGameObjectsWithTag ("Enemy").Length);
		// A quarter turn right, a walk along +x, and a shot at nothing.
		Host.Hold (KeyCode.D, 180);
		Game.Frames (180);
		Host.Hold (KeyCode.W, 20);
		Game.Frames (20);
		Assert.Equal (2, player.position.x, 1);
		Assert.Equal (3, player.position.z, 1);
		Fire ();
		Assert.Equal (2, GamePlay.score);
	}

	[Fact]
	public void LevelClearStopsControlsUnlocksShowsOneAdAndItsScreen ()
	{
		// Scene, button, the scene it loads: next, retry and menu; scenes 4 and 5 have retry and menu only.
		var cases = new[] { new[] { 2, 0, 3 }, new[] { 2, 6, 2 }, new[] { 2, 1, 0 }, new[] { 3, 0, 4 }, new[] { 4, 6, 4 }, new[] { 4, 1, 0 }, new[] { 5, 6, 5 } };
		foreach (int[] c in cases)
		{
			Play (c[0]);
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag ("Enemy"))
				Object.Destroy (enemy);
			Game.Frames (30);
			float clock = TimerClass.myTimer;
			Assert.True (clock > 0);
			Assert.Equal (0, Controls ());
			Assert.Equal (1, PlayerPrefs.GetInt ("Level" + (c[0] - 1)));
			Assert.Null (Game.Find ("texture flevelClear"));
			Game.Frames (60);
			Assert.NotNull (Game.Find ("texture flevelClear"));
			Assert.Equal (c[0] < 4, Game.Find ("button style0") != null);
			Assert.Equal (1, Count ("[ad] interstitial"));
			Assert.Equal (clock, TimerClass.myTimer);
			Game.Click ("style" + c[1]);
			Assert.Equal (c[2], Application.loadedLevel);
			Assert.Equal (2, Count ("[scene]"));
		}
	}
}
