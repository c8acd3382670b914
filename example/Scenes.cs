using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What Unity's scene files would hold, built by hand: scene 0 the menu, 1 the loading screen,
/// 2 to 5 the four levels (one builder). Art is a blank placeholder named after its field.
/// </summary>
public static class Scenes
{
	static readonly string[] ZoneTags = { "cube", "cube1", "cube2", "cubedis3", "cubedis4", "cubedis5", "cubedis6",
		"cubedis7", "cube3", "cube4", "cube5", "cube7", "cube6", "cube9_1", "cube8", "cube9_11", "cube9last", "cube9", "cube8_1" };
	const string HeadPath = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 Head/headCube";

	public static void Register()
	{
		Host.Register(0, Menu);
		Host.Register(1, Loading);
		for (int level = 2; level <= 5; level++)
			Host.Register(level, Level);
	}

	public static void Menu()
	{
		GameObject camera = Obj("Main Camera", null, new Vector3(0, 1, -10));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject menu = Obj("Menu", null, Vector3.zero);
		menu.AddComponent<AudioSource>();
		Add<menu_all>(menu).music = Music();
		Add<splash>(menu);
	}

	public static void Loading()
	{
		Add<loadingscene>(Obj("Loading", null, Vector3.zero));
	}

	public static void Level()
	{
		GameObject terrain = Obj("Terrain", null, new Vector3(0, 0, 100));
		terrain.tag = "Terrain";
		Box(terrain, new Vector3(400, 1, 400), new Vector3(0, -0.5f, 0));

		GameObject soldier = Host.Prefab(Soldier());

		GameObject player = Obj("Player", null, new Vector3(0, 0.01f, 0));
		player.tag = "Player";
		Box(player, new Vector3(1, 2, 1), new Vector3(0, 1, 0));
		player.AddComponent<Rigidbody>().isKinematic = true;
		FPSController walk = Add<FPSController>(player);
		FPSInputController input = Add<FPSInputController>(player);
		GunHanddle gun = Add<GunHanddle>(player);
		Add<Status>(player);
		Add<Statusb>(player);
		EnemyActive zones = Add<EnemyActive>(player);
		SetAll(zones, soldier);
		// Below the marines' muzzles, so that a rocket aimed at the camera that misses comes down on the terrain.
		GameObject fpsCamera = Obj("FPSCamera", player, new Vector3(0, 1, 0));
		fpsCamera.tag = "MainCamera";
		Camera view = fpsCamera.AddComponent<Camera>();
		fpsCamera.AddComponent<AudioSource>();
		shake shaker = Add<shake>(fpsCamera);
		Add<FollowEnemy>(fpsCamera);
		Add<Gun>(fpsCamera);

		// Built after the Player, so EnemyActive.Start turns it off before its own Start can run.
		active respawner = Add<active>(Obj("Respawner", null, Vector3.zero));
		SetAll(respawner, soldier);
		respawner.limit = 3;
		zones.srcipt = respawner;

		// One thin trigger a tag, in EnemyActive's order, every 3 units along the player's way.
		for (int i = 0; i < ZoneTags.Length; i++)
		{
			GameObject zone = Obj(ZoneTags[i], null, new Vector3(0, 0.1f, 3 * (i + 1)));
			zone.tag = ZoneTags[i];
			Box(zone, new Vector3(10, 4, 0.5f), new Vector3(0, 2, 0)).isTrigger = true;
		}
		for (int n = 1; n <= 44; n++)
			Obj("Enemy_Origin_pt" + n, null, new Vector3(0, 0.01f, 60 + n));

		GameObject manager = Obj("GameManager", null, Vector3.zero);
		GamePlay play = Add<GamePlay>(manager);
		enimieslength clear = Add<enimieslength>(manager);
		TimerClass timer = Add<TimerClass>(manager);
		AdmobMIRETRA_Interstitial ad = Add<AdmobMIRETRA_Interstitial>(manager);
		manager.AddComponent<AudioSource>();
		GameObject health = Obj("Health", null, Vector3.zero);
		play.music = Music();
		play.script = respawner;
		play.fpsController = clear.fpsController = walk;
		play.fpsInputController = clear.fpsInputController = input;
		play.gunHandle = clear.gunHandle = gun;
		play.health = clear.health = health;
		play.enemyscript = clear;
		play.x = clear.x = ad;
		clear.FPSCamera = fpsCamera;
		clear.gamescript = play;
		clear.time = timer;

		play.Tank = Tanks(shaker);

		// The marines' rocket, its explosion, and the flame of the one with the older script.
		GameObject explosion = Host.Prefab(Obj("Explosion", null, Vector3.zero));
		GameObject flame = Host.Prefab(Obj("Flame", null, Vector3.zero));
		GameObject rocket = Obj("Bullet", null, Vector3.zero);
		rocket.AddComponent<Rigidbody>();
		Box(rocket, new Vector3(0.2f, 0.2f, 0.2f), Vector3.zero);
		EnemyRocketBullet1 hurt = Add<EnemyRocketBullet1>(rocket);
		hurt.bullet = rocket.transform;
		hurt.prefebExplosion = explosion;
		hurt.healthreduce = 10;
		Host.Prefab(rocket);

		// The marines stand on the player's line beyond the origin points, so the sniper can reach each in turn.
		MarineTroopHitDownToRunc m1 = Runc("M1", new Vector3(0, 0.01f, 110), 1, player, view, rocket);
		MarineTroopHitDownToRunc m2 = Runc("M2", new Vector3(0, 0.01f, 115), -1, player, view, rocket);
		MarineTroopHitDownToRunc m3 = Runc("M3", new Vector3(0, 0.01f, 120), 1, player, view, rocket);
		MarineTroopHitDownToRunc m4 = Runc("M4", new Vector3(0, 0.01f, 125), -1, player, view, rocket);
		MarineTroopHitDownToRun m5 = Marine<MarineTroopHitDownToRun>("M5", new Vector3(0, 0.01f, 130), player, view);
		m5.destPoint = Obj("M5 cover", null, m5.transform.position + new Vector3(7, 0, -25)).transform;
		m5.flame = flame;
		play.marinescript = m1;
		play.marinescript2 = m2;
		play.marinescript1 = m3;
		play.marinescript12 = m4;

		// M1's indicator is the health box: M1's own takeCoverAnimation turns it on, each frame in
		// cover, and then checkHealthBoxs hurts the player and switches M2 to M4 from patrol to attack.
		checkHealthBoxs boxes = Add<checkHealthBoxs>(Obj("HealthBoxes", null, Vector3.zero));
		boxes.HeathBox = m1.indicator;
		boxes.Terror = m1.gameObject;
		boxes.PlayerHealth = 1;
		boxes.terror1 = m2;
		boxes.terror2 = m3;
		boxes.terror3 = m4;
		boxes.patrol1 = Patrol(m2);
		boxes.patrol2 = Patrol(m3);
		boxes.patrol3 = Patrol(m4);

		// The cube is M1's indicator1: M1's takeCoverFalse turns it on while M1 fires.
		activeCube drain = Add<activeCube>(Obj("ActiveCube", null, Vector3.zero));
		drain.cube = m1.indicator1;
		drain.stopHealthCamera = view;

		Add<Flickering>(Obj("Lights", null, Vector3.zero));
		for (int i = 0; i < 6; i++)
		{
			GameObject lamp = Obj("Light" + (i + 1), null, new Vector3(i % 2 == 0 ? -8 : 8, 5, 20 * (i / 2 + 1)));
			lamp.tag = "Light";
			lamp.AddComponent<Light>();
		}
		Add<rotate>(Obj("Radar", null, new Vector3(15, 0.01f, 40)));
	}

	/// <summary>The enemy that EnemyActive and active spawn: a box, and a hidden head at FollowEnemy's path.</summary>
	static GameObject Soldier()
	{
		GameObject soldier = Obj("Soldier", null, Vector3.zero);
		soldier.tag = "Enemy";
		Box(soldier, new Vector3(1, 2, 1), new Vector3(0, 1, 0));
		GameObject part = soldier;
		foreach (string name in HeadPath.Split('/'))
			part = Obj(name, part, name == "headCube" ? new Vector3(0, 1.7f, 0) : Vector3.zero);
		part.tag = "head";
		part.AddComponent<Renderer>().enabled = false;
		return soldier;
	}

	/// <summary>Four tanks off the player's line, each facing the player's start, sharing one shell.</summary>
	static GameObject Tanks(shake shaker)
	{
		GameObject shell = Obj("Shell", null, Vector3.zero);
		shell.AddComponent<Rigidbody>();
		Box(shell, new Vector3(0.3f, 0.3f, 0.3f), Vector3.zero);
		shell.AddComponent<AudioSource>();
		Add<EnemyBulletCollision>(shell);
		Rigidbody body = Host.Prefab(shell).GetComponent<Rigidbody>();

		GameObject tanks = Obj("Tanks", null, Vector3.zero);
		EnemyScript tank1 = Tank<EnemyScript>(tanks, "tank1", new Vector3(-30, 0.01f, 110), body, shaker);
		EnemyScript12 tank2 = Tank<EnemyScript12>(tanks, "tank2", new Vector3(30, 0.01f, 120), body, shaker);
		EnemyScript123 tank3 = Tank<EnemyScript123>(tanks, "tank3", new Vector3(-30, 0.01f, 90), body, shaker);
		Tank<EnemyTankScript>(tanks, "tank4", new Vector3(30, 0.01f, 100), body, null);

		// Each deactive script watches its tank's own fire effect, which the tank's script turns on
		// when it fires: the tank fires once, then stands, and the camera shakes no more from it.
		deactive stop1 = tank1.gameObject.AddComponent<deactive>();
		stop1.enemy = tank1.gameObject;
		stop1.enemy1 = tank1.game;
		stop1.script = tank1;
		stop1.navObj = tank1.navObj;
		deactive2 stop2 = tank2.gameObject.AddComponent<deactive2>();
		stop2.enemy = tank2.gameObject;
		stop2.enemy1 = tank2.game;
		stop2.script = tank2;
		deactive3 stop3 = tank3.gameObject.AddComponent<deactive3>();
		stop3.enemy = tank3.gameObject;
		stop3.enemy1 = tank3.game;
		stop3.script = tank3;
		stop3.navObj = tank3.navObj;
		return tanks;
	}

	/// <summary>A tank: agent, sound, turret and fire effect; EnemyScript* share their field names but no base class.</summary>
	static T Tank<T>(GameObject tanks, string name, Vector3 position, Rigidbody shell, shake shaker) where T : MonoBehaviour
	{
		GameObject tank = Obj(name, tanks, position);
		tank.transform.LookAt(new Vector3(0, position.y, 0));
		NavMeshAgent agent = tank.AddComponent<NavMeshAgent>();
		tank.AddComponent<AudioSource>();
		Transform turret = Obj("turret", tank, new Vector3(0, 1.6f, 3)).transform;
		T script = Add<T>(tank);
		Set(script, "bullet", shell);
		Set(script, "enemyTurretPosition", turret);
		// EnemyTankScript finds its own agent and has no fire effect nor shake.
		if (shaker != null)
		{
			Set(script, "navObj", agent);
			Set(script, "game", Obj("game", tank, new Vector3(0, 1.6f, 3)));
			Set(script, "sakcam", shaker);
		}
		return script;
	}

	/// <summary>A marine with the newer script: cover points beside the player's approach, two hidden indicators, a rocket.</summary>
	static MarineTroopHitDownToRunc Runc(string name, Vector3 position, float side, GameObject player, Camera view, GameObject rocket)
	{
		MarineTroopHitDownToRunc marine = Marine<MarineTroopHitDownToRunc>(name, position, player, view);
		// Cover 7 units aside: nearer, M1's run to it hits the soldiers spawned on the player's line.
		marine.other1 = Obj(name + " cover1", null, position + new Vector3(7 * side, 0, -25)).transform;
		marine.other = Obj(name + " cover", null, position + new Vector3(7 * side, 0, -15)).transform;
		marine.indicator = Obj("indicator", marine.gameObject, Vector3.zero);
		marine.indicator1 = Obj("indicator1", marine.gameObject, Vector3.zero);
		marine.indicator.SetActive(false);
		marine.indicator1.SetActive(false);
		marine.raypos = marine.flamePos;
		marine.bulletPosition = marine.flamePos.gameObject;
		marine.bullet = rocket;
		marine.bulletSpeed = 100;
		return marine;
	}

	/// <summary>Body, model, muzzle, sound and animation states common to both marine scripts, facing -z.</summary>
	static T Marine<T>(string name, Vector3 position, GameObject player, Camera view) where T : MonoBehaviour
	{
		GameObject marine = Obj(name, null, position);
		marine.tag = "Enemy";
		marine.transform.rotation = Quaternion.Euler(0, 180, 0);
		marine.AddComponent<Rigidbody>();
		Box(marine, new Vector3(1, 2, 1), new Vector3(0, 1, 0));
		marine.AddComponent<AudioSource>();
		GameObject model = Obj("model", marine, Vector3.zero);
		model.tag = "Enemy";
		model.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		Transform muzzle = Obj("muzzle", marine, new Vector3(0, 1.5f, 1)).transform;
		T script = Add<T>(marine);
		Set(script, "model", model.transform);
		Set(script, "zombieForDist", marine.transform);
		Set(script, "playerForDist", player.transform);
		Set(script, "player", player.transform);
		Set(script, "flamePos", muzzle);
		Set(script, "stopHealthCamera", view);
		// What the marine's ray takes a second.
		Set(script, "healthreduce", 60f);
		AnimationClip[] clips = Fields(script).Select(f => f.GetValue(script)).OfType<AnimationClip>().ToArray();
		States(marine.AddComponent<Animation>(), clips, "Dying_squat", "Dying_on_back", "Dying_on_belt", "MG_Die_on_belt");
		States(model.AddComponent<Animation>(), clips, "hit1", "fallBack", "fallToFace");
		return script;
	}

	/// <summary>A troop that starts on patrol between two points beside it, its attack script off.</summary>
	static PatrolBehavior Patrol(MarineTroopHitDownToRunc marine)
	{
		marine.enabled = false;
		Vector3 at = marine.transform.position;
		PatrolBehavior patrol = marine.gameObject.AddComponent<PatrolBehavior>();
		// Points are scene objects, not children, so they stay put while the troop walks.
		patrol.points = new[] { Obj(marine.name + " patrol a", null, at + new Vector3(-1, 0, 0)).transform,
			Obj(marine.name + " patrol b", null, at + new Vector3(1, 0, 0)).transform };
		patrol.speed = 1.5f;
		return patrol;
	}

	static void States(Animation animation, AnimationClip[] clips, params string[] more)
	{
		foreach (AnimationClip clip in clips.Concat(more.Select(n => new AnimationClip { name = n })))
			animation.AddClip(clip, clip.name);
	}

	static AudioSource Music()
	{
		AudioSource music = Obj("Music", null, Vector3.zero).AddComponent<AudioSource>();
		music.clip = new AudioClip { name = "BGSound" };
		music.playOnAwake = true;
		music.loop = true;
		return music;
	}

	static GameObject Obj(string name, GameObject parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	static BoxCollider Box(GameObject go, Vector3 size, Vector3 center)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.center = center;
		return box;
	}

	/// <summary>Adds a script and gives it its art.</summary>
	static T Add<T>(GameObject go) where T : Component
	{
		T script = go.AddComponent<T>();
		Art(script);
		return script;
	}

	/// <summary>Every Inspector field (public or [SerializeField]) of the script.</summary>
	static FieldInfo[] Fields(object script)
	{
		return script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField), false)).ToArray();
	}

	/// <summary>Fills each empty art field with a blank placeholder named after the field.</summary>
	static void Art(object script)
	{
		foreach (FieldInfo f in Fields(script).Where(f => f.GetValue(script) == null))
		{
			if (f.FieldType == typeof(Texture))
				f.SetValue(script, new Texture { name = f.Name });
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AnimationClip))
				f.SetValue(script, new AnimationClip { name = f.Name });
			else if (f.FieldType == typeof(GUISkin))
				f.SetValue(script, Skin(f.Name));
		}
	}

	static GUISkin Skin(string name)
	{
		return new GUISkin
		{
			name = name,
			customStyles = Enumerable.Range(0, 31).Select(i => new GUIStyle { name = "style" + i }).ToArray(),
			horizontalSlider = new GUIStyle { name = "horizontalSlider" },
			horizontalSliderThumb = new GUIStyle { name = "horizontalSliderThumb" },
		};
	}

	/// <summary>Every GameObject field of the spawner gets the same enemy prefab.</summary>
	static void SetAll(MonoBehaviour spawner, GameObject enemy)
	{
		foreach (FieldInfo f in spawner.GetType().GetFields().Where(f => !f.IsStatic && f.FieldType == typeof(GameObject)))
			f.SetValue(spawner, enemy);
	}

	/// <summary>Sets a field by name, for scripts that share field names but no base class.</summary>
	static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}
}
