using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static void Walk (int frames)
	{
		Host.Hold (KeyCode.W, frames);
		Game.Frames (frames);
	}

	/// <summary>The origin points (Enemy_Origin_ptN stands at z 60 + N) of the tagged objects' roots, in order.</summary>
	static string Slots (string tag, Func<GameObject, bool> which)
	{
		return string.Join (",", GameObject.FindGameObjectsWithTag (tag).Where (which).Select (g => Math.Round (g.transform.root.position.z - 60)).OrderBy (n => n));
	}

	/// <summary>Loads level 1 and steps the player into the zone at each z in turn, and back to z 0, a frame each.</summary>
	static void Visit (params float[] zs)
	{
		GameObject player = At (2, 0);
		foreach (float z in zs)
		{
			player.transform.position = new Vector3 (0, 0.01f, z);
			Game.Frames (1);
			player.transform.position = new Vector3 (0, 0.01f, 0);
			Game.Frames (1);
		}
	}

	static string Soldiers ()
	{
		return Slots ("Enemy", g => g.name == "Soldier(Clone)");
	}

	/// <summary>Loads the scene and, once it has started, puts the player at z, as walking W there would.</summary>
	static GameObject At (int scene, float z)
	{
		CameraStatus.isHealthStop = false;
		Game.Load (scene);
		Game.Frames (1);
		GameObject player = GameObject.Find ("Player");
		player.transform.position = new Vector3 (0, 0.01f, z);
		return player;
	}

	/// <summary>How many times the clip was heard since the scene loaded.</summary>
	static int Heard (string clip)
	{
		return Game.Output.Split ('\n').Count (l => l == "[audio] " + clip);
	}

	static MarineTroopHitDownToRunc M (string name)
	{
		return GameObject.Find (name).GetComponent<MarineTroopHitDownToRunc> ();
	}

	/// <summary>The health the player loses over the frames.</summary>
	static float Drop (int frames)
	{
		float health = GamePlay.playerHealth;
		Game.Frames (frames);
		return health - GamePlay.playerHealth;
	}

	[Fact]
	public void ZonesSpawnAndRemoveTheirGroupsAndCube4StartsTheRespawner ()
	{
		Game.Load (2);
		Walk (35);
		Assert.Equal ("1,2,5", Soldiers ());
		// cube1 spawns 3 to 6; cube2 spawns 6 to 9 though enemyIns3_3 was never spawned.
		Walk (65);
		Assert.Equal ("1,2,3,4,5,5,6,6,7,8,9", Soldiers ());
		// cubedis3 spawns 10 to 13, cubedis4 removes cube1's 3, 4 and 5.
		Walk (60);
		Assert.Equal ("1,2,5,6,6,7,8,9,10,11,12,13", Soldiers ());
		active respawner = GameObject.Find ("Respawner").GetComponent<active> ();
		Assert.False (respawner.enabled);
		Walk (145);
		Assert.True (respawner.enabled);
		Assert.EndsWith ("14,15,16,17", Soldiers ());
		// Past cube4, so the respawner stays off: cube2, cube3, cubedis6 (removes 6 to 8), cube5 (14 to
		// 16, removes 11 to 13), cube7 (22 to 25), cube6 (41, 42, removes 14 to 16), cube9_1 (18 to 21),
		// cube9_11 (removes 18, 19, 21), cube9 (removes 20, 37 to 40, 43, 44), cube9last (removes 37 to 39).
		Visit (9, 27, 21, 33, 36, 39, 42, 48, 54, 51);
		Assert.Equal ("9,10,22,23,24,25,40,41,42,43,44", Soldiers ());
	}

	[Fact]
	public void LatchedZonesSpawnOnlyOnTheFirstEntryButCubedis3OnEach ()
	{
		// In and out of cube (z 3), cube3 (z 27) and cubedis3 (z 12), twice each.
		Visit (3, 3, 27, 27, 12, 12);
		Assert.Equal ("1,2,5,10,10,10,11,11,11,12,12,12,13,13,13", Soldiers ());
	}

	[Fact]
	public void RespawnerRefillsASlotOnlyOnceItsEnemyIsGoneUpToItsLimit ()
	{
		// In cube4's zone, with no other zone's soldiers on the line of fire.
		At (2, 30);
		// Slots 1 to 4 spawn at once, 5 to 8 after their delays; none again while its enemy lives.
		Game.Frames (500);
		Assert.Equal ("14,15,16,17,18,19,20,21", Soldiers ());
		// The player shoots slot 1's soldier, straight ahead; it comes back three times, then no more.
		for (int i = 0; i < 4; i++)
		{
			Host.Press (KeyCode.Mouse0);
			Game.Frames (300);
			Assert.Equal (i < 3 ? "14,15,16,17,18,19,20,21" : "15,16,17,18,19,20,21", Soldiers ());
		}
	}

	[Fact]
	public void TanksChaseThePlayerFireInRangeShakeTheCameraAndStopOnceTheyHaveFired ()
	{
		Game.Load (2);
		GameObject player = GameObject.Find ("Player"), tank = GameObject.Find ("tank3");
		float far = Vector3.Distance (tank.transform.position, player.transform.position);
		// Out of its range (40), tank3 drives at the player.
		Game.Frames (60);
		Assert.True (Vector3.Distance (tank.transform.position, player.transform.position) < far - 3);
		Transform view = GameObject.Find ("FPSCamera").transform;
		player.transform.position = tank.transform.position + tank.transform.forward * 20;
		Game.Frames (125);
		// tank1 and tank3 fire: each is heard from the tank and from the camera's shake.
		Assert.Equal (4, Heard ("bulletSound"));
		// A shot mid-shake too leaves the camera where the first found it, still aiming ahead.
		shake shaker = view.GetComponent<shake> ();
		Assert.True (shaker.enabled);
		shaker.Shake ();
		Game.Frames (2);
		shaker.Shake ();
		Game.Frames (10);
		Assert.Equal (0, Vector3.Distance (view.localPosition, Vector3.up), 3);
		Assert.Equal (1, view.forward.z, 3);
		// deactive and deactive3 saw their tanks' fire effects on.
		Assert.False (tank.GetComponent<EnemyScript123> ().enabled || tank.GetComponent<NavMeshAgent> ().enabled);
		Assert.False (GameObject.Find ("tank1").GetComponent<EnemyScript> ().enabled);
		// Beside the four tanks, which stand facing the start, their shells still fly at him and go at
		// once on the terrain at his feet.
		Game.Load (2);
		player = GameObject.Find ("Player");
		player.transform.position = new Vector3 (0, 0.01f, 90);
		GameObject[] shells = { };
		while (shells.Length == 0)
		{
			Game.Frames (1);
			shells = GameObject.FindGameObjectsWithTag ("Untagged").Where (g => g.name == "Shell(Clone)").ToArray ();
		}
		Assert.Equal (4, shells.Length);
		foreach (GameObject shell in shells)
			Assert.Equal (1, Vector3.Dot (shell.rigidbody.velocity.normalized, (player.transform.position - shell.transform.position).normalized), 3);
		Game.Frames (10);
		Assert.DoesNotContain (shells, shell => shell);
	}

	[Fact]
	public void EachTankStandsOnlyWithinItsOwnRange ()
	{
		GameObject player = At (2, 0);
		// The older scripts cut the distance to whole units, so they stand from 6, not from just beyond 5.
		var ranges = new[] { Tuple.Create ("tank1", 6f, 60f), Tuple.Create ("tank2", 6f, 70f), Tuple.Create ("tank3", 6f, 40f), Tuple.Create ("tank4", 5f, 5000f) };
		foreach (var range in ranges)
		{
			Transform tank = GameObject.Find (range.Item1).transform;
			foreach (float d in new[] { range.Item2 - 0.1f, range.Item2 + 0.5f, range.Item3 - 0.5f, range.Item3 + 0.5f })
			{
				// The agent moves before the scripts' Update, so the frame after shows what it chose.
				player.transform.position = tank.position + tank.forward * d;
				Game.Frames (1);
				Vector3 was = tank.position;
				Game.Frames (1);
				Assert.Equal (d < range.Item2 || d > range.Item3, Vector3.Distance (was, tank.position) > 0);
			}
		}
	}

	/// <summary>Waits for M1's next rocket, pauses so that only the rocket acts, puts the player at z
	/// and returns the health lost in the frame the rocket went (3 of it from activeCube).</summary>
	static float Rocket (GameObject player, float z)
	{
		GamePlay.isPause = false;
		GameObject rocket = null;
		for (int i = 0; i < 900 && rocket == null; i++)
		{
			Game.Frames (1);
			rocket = GameObject.Find ("Bullet(Clone)");
		}
		GamePlay.isPause = true;
		player.transform.position = new Vector3 (0, 0.01f, z);
		float drop = 0;
		while (rocket && rocket.activeSelf)
			drop = Drop (1);
		// Hidden, not removed by its 2 s timer, and an explosion left where it went.
		Assert.True (rocket);
		Assert.Contains (GameObject.FindGameObjectsWithTag ("Untagged"), g => g.name == "Explosion(Clone)" && Vector3.Distance (g.transform.position, rocket.transform.position) < 0.01f);
		return drop;
	}

	[Fact]
	public void RocketTakesItsDamageAndOneFromThePlayerAndExplodesOnTheTerrainOrAWall ()
	{
		GameObject player = At (2, 90);
		Assert.Equal (3 + 10 + 1, Rocket (player, 90));
		// The player steps back out of its way: it flies on down to the terrain.
		Assert.Equal (3, Rocket (player, 87));
		// A wall, untagged as objects are by default, between the marine in cover and the player.
		GameObject wall = new GameObject ("Wall");
		wall.transform.position = new Vector3 (2.5f, 1, 88);
		wall.AddComponent<BoxCollider> ().size = new Vector3 (1, 4, 6);
		Assert.Equal (3, Rocket (player, 90));
	}

	[Fact]
	public void MarineRunsToCoverByTheTimerTakesCoverAndFiresInTurnStopsOnPauseAndIdlesOnceThePlayerIsDead ()
	{
		At (2, 90);
		// The tanks stand aside, so that no shell at the player lies in the marine's way.
		GameObject.Find ("Tanks").SetActive (false);
		MarineTroopHitDownToRunc m1 = M ("M1");
		Animation clips = m1.model.animation;
		Game.Frames (330);
		Assert.True (Vector3.Distance (m1.transform.position, m1.other1.position) <= m1.attackDist);
		Assert.True (clips.IsPlaying ("takeCoverAnim"));
		Game.Frames (240);
		Assert.True (m1.indicator1.activeSelf && clips.IsPlaying ("attackAnim"));
		// Its ray takes 1 (activeCube the other 3), and a bullet follows; in a frame half as long, as
		// at 120 frames a second, both take half.
		Assert.Equal (4, Drop (1));
		Time.timeScale = 0.5f;
		Assert.Equal (2, Drop (1));
		Time.timeScale = 1;
		Game.Frames (40);
		Assert.NotNull (GameObject.Find ("Bullet(Clone)"));
		GamePlay.isPause = true;
		Game.Frames (1);
		Assert.False (clips.IsPlaying ("attackAnim"));
		Assert.Equal (RigidbodyConstraints.FreezeAll, m1.rigidbody.constraints);
		GamePlay.isPause = false;
		TimerClass.myTimer = 45;
		Game.Frames (1);
		Assert.Equal (m1.other, m1.destPoint);
		Assert.True (clips.IsPlaying ("moveAnim"));
		GamePlay.playerHealth = 0;
		Game.Frames (1);
		Assert.True (clips.IsPlaying ("idleAnim") && !clips.IsPlaying ("moveAnim"));
	}

	[Fact]
	public void MarineHoldsBeyondThirtyUnitsThenTurnsBetweenCoverAndFireEveryFourSeconds ()
	{
		GameObject player = At (2, 60);
		MarineTroopHitDownToRunc m1 = M ("M1");
		Game.Frames (60);
		Assert.Equal (110, m1.transform.position.z);
		player.transform.position = new Vector3 (0, 0.01f, 90);
		Animation clips = m1.model.animation;
		string turns = "", last = null;
		for (int f = 0; f < 1300; f++)
		{
			// Kept alive through the turns.
			GamePlay.playerHealth = 1000;
			Game.Frames (1);
			string now = clips.IsPlaying ("takeCoverAnim") ? "cover" : clips.IsPlaying ("attackAnim") ? "fire" : "run";
			if (now != last)
				turns += now + " " + f / 60 + " ";
			last = now;
		}
		Assert.Equal ("run 0 cover 5 fire 9 cover 13 fire 17 cover 21 ", turns);
	}

	[Fact]
	public void OlderMarinesHitSoundPlaysOnBothSourcesAndAgain ()
	{
		// Level 2 starts with M1 off, so M5 is the only marine that plays zombieAttack1.
		At (3, 105);
		Game.Frames (900);
		Assert.Contains ("[audio] zombieAttack1\n[audio] zombieAttack1\n", Game.Output);
		Assert.True (Heard ("zombieAttack1") >= 4);
		// Its ray too takes 1 a frame, and half in a frame half as long.
		Assert.Contains (Enumerable.Range (0, 600), f => Drop (1) > 0);
		Assert.Equal (1, Drop (1));
		Time.timeScale = 0.5f;
		Assert.Equal (0.5f, Drop (1));
		Time.timeScale = 1;
	}

	[Fact]
	public void HealthBoxSwitchesTroopsToAttackOnLevelOneOnlyAndHurtsAndTheCubeDrains ()
	{
		// M1 takes cover in both; only level 1 (scene 2) sends M2 to M4 in.
		foreach (int scene in new[] { 5, 2 })
		{
			At (scene, 90);
			GameObject.Find ("Tanks").SetActive (false);
			Game.Frames (330);
			Assert.Equal (scene == 2, M ("M2").enabled && M ("M4").enabled);
			Assert.Equal (scene != 2, GameObject.Find ("M3").GetComponent<PatrolBehavior> ().enabled);
		}
		// In cover its indicator comes on each frame, and the box takes its PlayerHealth 1.
		Assert.Equal (1, Drop (1));
		// M1 fires, its indicator1 on: with the marines' shots locked, only activeCube's 3 a frame.
		Game.Frames (240);
		CameraStatus.isHealthStop = true;
		Assert.Equal (3, Drop (1));
	}

	[Fact]
	public void LightsBlinkEachSecondTheRadarTurnsAndTheHeadAimedAtShows ()
	{
		Game.Load (2);
		// A seventh light beside the scene's six blinks with them.
		new GameObject ("Light7").AddComponent<Light> ().gameObject.tag = "Light";
		Light[] lights = GameObject.FindGameObjectsWithTag ("Light").Select (g => g.GetComponent<Light> ()).ToArray ();
		// Half a second: the lights blinked off at 0.1 s, on again at 1.1 s; the radar turns 4 degrees a second.
		Walk (30);
		Assert.Equal (7, lights.Count (l => !l.enabled));
		Game.Frames (60);
		Assert.Equal (7, lights.Count (l => l.enabled));
		Assert.Equal (6, GameObject.Find ("Radar").transform.eulerAngles.y, 1);
		// Of cube's soldiers 1, 2 and 5, standing in line ahead, the centre of the screen aims at 1.
		Assert.Equal ("1", Slots ("head", g => g.renderer.enabled));
		// Tanks' shots shake the camera of the walking player: it stays on his head, so once 1 is
		// shot the centre of the screen aims at 2, which shows its head.
		Walk (570);
		Assert.True (Heard ("bulletSound") > 0);
		Vector3 head = GameObject.Find ("Player").transform.position + Vector3.up;
		Assert.Equal (0, Vector3.Distance (GameObject.Find ("FPSCamera").transform.position, head), 3);
		Host.Press (KeyCode.Mouse0);
		Game.Frames (30);
		Assert.Equal ("2", Slots ("head", g => g.renderer.enabled));
	}
}
