// The game's one scene, built in code as the Unity editor would hold it: every script of src/ on
// an object, every public field wired, blank clips, sprites and materials for the missing art and
// sound. Program.cs plays it from typed commands and the tests drive it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds the scene's wired references: Program and the tests reach the game through these public
/// fields, and Status reads them back. The constructor builds everything in one pass, and its order
/// matters because the Build methods write into gameplay and every Prefab call hangs under prefabs.
/// </summary>
public class GameScene
{
	/// <summary>
	/// Press converts world points to screen points through this camera.
	/// </summary>
	public Camera camera;
	public GameObject leftWall, rightWall, menuPanel;
	/// <summary>
	/// Keyed by object name and filled by the constructor's button loop; Click looks names up here.
	/// </summary>
	public Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();
	public AudioManager audio;
	public GUIManager gui;
	public InputManager input;
	public ShipSelectMenu shipSelect;
	public ResolutionManager resolution;
	public Gameplay gameplay;
	/// <summary>
	/// An inactive root under which every template hangs, so it must exist before the first Prefab
	/// call.
	/// </summary>
	public GameObject prefabs;

	/// <summary>
	/// The order is used by the layout formula in the constructor: index 0 is Play, 1 to 4 form the
	/// bottom row, and 5 onward are the eight ship buttons.
	/// </summary>
	static readonly string[] buttonNames = { "Play", "Audio", "Music", "SignIn", "BuyShips", "Ship01", "Ship02", "Ship03", "Ship04", "Ship05", "Ship06", "Ship07", "Ship08" };

	public GameScene()
	{
		GameObject cam = Make("Main Camera", null, "MainCamera", 0, 0);
		cam.transform.position = new Vector3(0, 0, -35);
		camera = cam.AddComponent<Camera>();
		camera.orthographicSize = 8;
		// Half the view height times the aspect is half the visible width, so the walls sit on the
		// screen edges; with an aspect of 0.5, edge is 4 and the walls stand at x -4 and 4.
		float edge = camera.orthographicSize * camera.aspect;

		leftWall = Wall("LeftWall", -edge);
		rightWall = Wall("RightWall", edge);
		WallColors colors = Make("WallColors", null, "Untagged", 0, 0).AddComponent<WallColors>();
		colors.colors = new[] { new Color(1, 0, 0), new Color(1, 0.5f, 0), new Color(1, 1, 0), new Color(0, 1, 0), new Color(0, 1, 1), new Color(0, 0, 1), new Color(1, 0, 1) };
		colors.walls = new[] { leftWall.transform, rightWall.transform };
		resolution = Make("ResolutionManager", null, "Untagged", 0, 0).AddComponent<ResolutionManager>();
		resolution.toScale = new[] { leftWall.transform, rightWall.transform };
		// Nothing is repositioned or centred; only the two walls are scaled.
		resolution.toReposition = new Transform[0];
		resolution.toCenter = new Transform[0];
		resolution.scale4x5 = 1.4f;
		resolution.scale3x4 = 1.35f;
		resolution.scale2x3 = 1.2f;
		resolution.scale10x16 = 1.1f;
		resolution.scale9x16 = 1.25f;
		resolution.scale16x9 = 3.2f;
		resolution.scale3x5 = 1.05f;
		resolution.scaleNOOKTablet = 1.04f;
		resolution.scaleNOOKTablet2 = 0.96f;

		audio = Make("AudioManager", null, "Untagged", 0, 0).AddComponent<AudioManager>();
		// Each public AudioSource field gets its own child object named after the field, and each
		// AudioClip field gets a blank clip of that name. Array fields match neither type and are
		// filled below.
		foreach (FieldInfo f in typeof(AudioManager).GetFields())
		{
			if (f.FieldType == typeof(AudioSource))
				f.SetValue(audio, Make(f.Name, audio.transform, "Untagged", 0, 0).AddComponent<AudioSource>());
			if (f.FieldType == typeof(AudioClip))
				f.SetValue(audio, new AudioClip { name = f.Name });
		}
		// The counts fix the array lengths: 9, 4, 3 and 3 unnamed clips.
		audio.music1 = Clips(9);
		audio.music2 = Clips(4);
		audio.ammoPickup = Clips(3);
		audio.enemyHit0001 = Clips(3);

		// GUIManager and InputManager share one object, and the input script is pointed at the
		// manager.
		GameObject guiObject = Make("GUI", null, "Untagged", 0, 0);
		gui = guiObject.AddComponent<GUIManager>();
		input = guiObject.AddComponent<InputManager>();
		input.guiManager = gui;
		menuPanel = Make("Menu", null, "Untagged", 0, 0);
		gui.menuPanel = menuPanel;
		for (int i = 0; i < buttonNames.Length; i++)
		{
			bool ship = i >= 5;
			// Local positions under Menu. The bottom row has x = -3 + (i-1)*2 and y -6.5, so Audio
			// is at -3 and BuyShips at 3, while Play gets the same formula's -5 but y -1.5. Ships
			// have x = -3.5 + (i-5) at y -4, spanning -3.5 to 3.5 one unit apart.
			GameObject b = Make(buttonNames[i], menuPanel.transform, "Button", ship ? -3.5f + (i - 5) : -3f + (i - 1) * 2f, ship ? -4f : i == 0 ? -1.5f : -6.5f);
			b.AddComponent<BoxCollider2D>().size = new Vector2(0.9f, 0.9f);
			b.AddComponent<BoxCollider>().size = new Vector3(0.9f, 0.9f, 1);
			buttons[b.name] = b;
		}
		// A child of the Play button, 0.6 below it.
		Make("TapToPlay", buttons["Play"].transform, "Untagged", 0, -0.6f).AddComponent<FadeInOut>();
		FadeInAfterTime title = Make("Title", menuPanel.transform, "Untagged", 0, 5).AddComponent<FadeInAfterTime>();
		title.howLong = 0.5f;
		title.max = 1;
		ExpandContract logo = Make("Logo", menuPanel.transform, "Untagged", 0, 3.5f).AddComponent<ExpandContract>();
		logo.lowScale = 0.95f;
		logo.highScale = 1.05f;

		shipSelect = Make("ShipSelect", menuPanel.transform, "Untagged", 0, 1.5f).AddComponent<ShipSelectMenu>();
		// Ship 1 gets only a model, ship 2 also gets lock and unlock icons, and ships 3 to 8 also
		// get unlock1. Each target is found by building its field name, so a name with no such
		// field makes GetField return null and the assignment throw.
		for (int n = 1; n <= 8; n++)
		{
			// The icons are children of the ship's button, so they sit on it.
			Transform button = buttons["Ship0" + n].transform;
			Field(shipSelect, "ship0" + n, Make("ShipModel0" + n, shipSelect.transform, "Untagged", 0, 0));
			if (n >= 2)
			{
				Field(shipSelect, "ship0" + n + "lock", Make("Lock", button, "Untagged", 0, 0));
				Field(shipSelect, "ship0" + n + "unlock", Make("Unlock", button, "Untagged", 0, 0));
			}
			if (n >= 3)
				Field(shipSelect, "ship0" + n + "unlock1", Make("Unlock1", button, "Untagged", 0, 0));
		}
		shipSelect.currentCoins = Make("Coins", menuPanel.transform, "Untagged", 3, 7).AddComponent<TextMesh>();
		shipSelect.bestScore = Make("BestScore", menuPanel.transform, "Untagged", -3, 7).AddComponent<TextMesh>();
		// Status reports "(red)" when the coin text has the second of these colors.
		shipSelect.textColors = new[] { new Color(1, 1, 1), new Color(1, 0, 0) };
		shipSelect.buyShips = buttons["BuyShips"];

		prefabs = Make("Prefabs", null, "Untagged", 0, 0);
		// Objects under this root are not active in the hierarchy, so Engine runs none of their
		// scripts and checks none of their colliders. They stay inert until copied.
		prefabs.SetActive(false);

		// A child of Menu, so it is hidden whenever the menu is.
		MenuSpawnScript01 spawner = Make("MenuSpawner", menuPanel.transform, "MenuSpawner", 0, 0).AddComponent<MenuSpawnScript01>();
		spawner.ship = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Two separate MenuShip templates, each with its own explosion.
			spawner.ship[i] = Prefab("MenuShip", "MenuShip", 0.4f);
			spawner.ship[i].AddComponent<MenuSpawnScript>().explosion = Explosion();
		}

		GifSequence gif = Make("Banner", menuPanel.transform, "Untagged", 0, -7.3f).AddComponent<GifSequence>();
		gif.promoGameBanner = Banner("PromoBanner", 0);
		// Banners get game values 0 for the promo and 1 and 2 for the two game banners.
		gif.gameBanner = new[] { Banner("GameBanner1", 1), Banner("GameBanner2", 2) };

		// Created before the Build methods, which assign into its fields.
		gameplay = Make("Gameplay", null, "Untagged", 0, 0).AddComponent<Gameplay>();
		gameplay.rightWall = rightWall;
		gameplay.leftWall = leftWall;
		gameplay.scoreText = Make("Score", gameplay.transform, "Untagged", -3, 7.3f).AddComponent<TextMesh>();
		gameplay.ammoText = Make("Ammo", gameplay.transform, "Untagged", 3, 7.3f).AddComponent<TextMesh>();
		BuildPlayer();
		BuildEnemies();
		BuildPowerUps();
		BuildShots();
	}

	void BuildPlayer()
	{
		GameObject ship = Prefab("PlayerShip", "PlayerChar", 0.4f);
		PlayerScript player = ship.AddComponent<PlayerScript>();
		player.explosion = Explosion();
		player.turnParticleEmitter = Burst("TurnParticles");
		// The laser's box is 10 long and sits centred 5.5 ahead of the ship, so it reaches from
		// 0.5 to 10.5 along local x.
		GameObject laser = Make("Laser", ship.transform, "Laser", 5.5f, 0);
		laser.AddComponent<BoxCollider>().size = new Vector3(10, 0.3f, 1);
		laser.AddComponent<AudioSource>();
		// Starts inactive, so its collider is not tested until something switches it on.
		laser.SetActive(false);
		player.bulletLaser = laser;
		Make("ShipTurning", ship.transform, "ShipTurning", 0, 0);
		GameObject shield = Make("Shield", ship.transform, "PlayerShield", 0, 0);
		shield.AddComponent<SphereCollider>().radius = 0.7f;
		shield.AddComponent<PlayerShield>().explosion2 = Burst("ShieldBurst");
		gameplay.playerShip = ship;
		// A radius of 0 gives the path marker no collider.
		gameplay.pathCircle = Prefab("PathCircle", "PlayerPathCircle", 0);
		gameplay.muzzleFlash = Burst("MuzzleFlash", 0.1f);
		gameplay.muzzleFlash.AddComponent<MuzzleParticleParent>();
	}

	void BuildEnemies()
	{
		GameObject point = Drop("AmmoPoint", "Point");
		point.AddComponent<PointScript>().gamePointExplode = Burst("PointBurst");
		GameObject tutorialPoint = Drop("TutorialPoint", "Tutorial");
		tutorialPoint.AddComponent<PointScript>().gamePointExplode = Burst("PointBurst");
		GameObject coin = Drop("Coin", "Coin");
		coin.AddComponent<CoinScript>().coinExplode = Burst("CoinBurst");
		// One array instance is shared by most enemy types below, so changing an entry affects all
		// of them. The tutorial enemy gets its own pair with the tutorial point.
		GameObject[] drops = { point, coin };

		GameObject enemy00 = Prefab("Enemy00", "Untagged", 0.45f);
		Enemy00Script e00 = enemy00.AddComponent<Enemy00Script>();
		e00.explosion = Explosion();
		e00.ammoDrop = drops;
		Make("IncomingTrail", enemy00.transform, "Untagged", 0, 0).AddComponent<IncomingEnemyTrailFade>().enemy = enemy00;

		GameObject enemy00Tut = Prefab("Enemy00Tut", "Untagged", 0.45f);
		Enemy00TutScript e00t = enemy00Tut.AddComponent<Enemy00TutScript>();
		e00t.explosion = Explosion();
		e00t.ammoDrop = new[] { tutorialPoint, coin };

		// The group root has no collider. Its three pieces carry colliders at (-1,0), (0,0.5) and
		// (1,0), the middle one raised by i % 2.
		GameObject enemy01a = Prefab("Enemy01a", "Untagged", 0);
		enemy01a.AddComponent<Enemy01aScript>();
		enemy01a.AddComponent<DestroyAfterTime>().timer2 = 12;
		for (int i = 0; i < 3; i++)
		{
			GameObject piece = Make("Piece", enemy01a.transform, "Untagged", i - 1, (i % 2) * 0.5f);
			piece.AddComponent<SphereCollider>().radius = 0.25f;
			Enemy01bScript e01b = piece.AddComponent<Enemy01bScript>();
			e01b.explosion = Explosion();
			e01b.particleLocation = piece;
			e01b.ammoDrop = drops;
		}
		// This template is shared by Enemy01, Enemy06 and EnemyCoinSpecial.
		GameObject enemy01 = Prefab("Enemy01", "Untagged", 0.5f);
		Enemy01Script e01 = enemy01.AddComponent<Enemy01Script>();
		e01.explosion = Explosion();
		e01.enemy01a = enemy01a;

		// Shared as the bullet of both Enemy02 and Enemy06.
		GameObject bullet02 = Prefab("Enemy02Bullet", "EnemyBullet", 0.15f);
		Enemy02Bullet b02 = bullet02.AddComponent<Enemy02Bullet>();
		b02.moveHere = Make("MoveHere", bullet02.transform, "Untagged", 0, 0);
		b02.explosion = Burst("BulletBurst");
		bullet02.AddComponent<DestroyAfterTime>().timer2 = 10;
		GameObject muzzle02 = Burst("Enemy02Muzzle", 0.1f);
		muzzle02.AddComponent<MuzzleParticleParentEnemy02>();
		GameObject enemy02 = Prefab("Enemy02", "Untagged", 0.45f);
		Enemy02Script e02 = enemy02.AddComponent<Enemy02Script>();
		e02.explosion = Explosion();
		e02.muzzleParticle = muzzle02;
		e02.ammoDrop = drops;
		e02.bullet = bullet02;
		// Its spawn point is tagged BulletSpawnEnemy02 and sits 0.6 ahead; Enemy05's spawn below
		// is untagged.
		e02.bulletSpawn = Make("BulletSpawn", enemy02.transform, "BulletSpawnEnemy02", 0.6f, 0);

		// Tagged EnemyBullet and carrying Enemy03Bullet, so this piece behaves as a projectile as
		// well as an enemy part.
		GameObject enemy03a = Prefab("Enemy03a", "EnemyBullet", 0.2f);
		enemy03a.AddComponent<Enemy03Bullet>().explosion = Burst("BulletBurst");
		enemy03a.AddComponent<Enemy03aScript>();
		enemy03a.AddComponent<DestroyAfterTime>().timer2 = 10;
		GameObject enemy03 = Prefab("Enemy03", "Untagged", 0.45f);
		Enemy03Script e03 = enemy03.AddComponent<Enemy03Script>();
		e03.explosion = Explosion();
		e03.ammoDrop = drops;
		e03.enemy03a = enemy03a;

		GameObject enemy04 = Prefab("Enemy04", "Untagged", 0.45f);
		Enemy04Script e04 = enemy04.AddComponent<Enemy04Script>();
		e04.explosion = Explosion();
		e04.ammoDrop = drops;

		GameObject bullet05 = Prefab("Enemy05Bullet", "EnemyBullet", 0.15f);
		bullet05.AddComponent<Enemy03Bullet>().explosion = Burst("BulletBurst");
		bullet05.AddComponent<DestroyAfterTime>().timer2 = 10;
		GameObject enemy05 = Prefab("Enemy05", "Untagged", 0.45f);
		Enemy05Script e05 = enemy05.AddComponent<Enemy05Script>();
		e05.explosion = Explosion();
		e05.muzzleParticle = Burst("Enemy05Muzzle", 0.1f);
		e05.ammoDrop = drops;
		e05.bullet = bullet05;
		e05.bulletSpawn = Make("BulletSpawn", enemy05.transform, "Untagged", 0.6f, 0);

		GameObject enemy06 = Prefab("Enemy06", "Untagged", 0.5f);
		Enemy06Script e06 = enemy06.AddComponent<Enemy06Script>();
		e06.explosion = Explosion();
		e06.enemy01a = enemy01a;
		e06.bullet06 = bullet02;
		e06.bullets = new GameObject[4];
		for (int i = 0; i < 4; i++)
			e06.bullets[i] = Make("BulletPoint", enemy06.transform, "Untagged", i % 2 == 0 ? 0.6f : -0.6f, i < 2 ? 0.6f : -0.6f);
		GameObject shield06 = Make("Enemy06Shield", enemy06.transform, "Untagged", 0.7f, 0);
		shield06.AddComponent<SphereCollider>().radius = 0.3f;
		shield06.AddComponent<Enemy06ShieldScript>().explosion = Burst("ShieldBurst");

		GameObject coinSpecial = Prefab("EnemyCoinSpecial", "Untagged", 0.45f);
		EnemyCoinSpecial ecs = coinSpecial.AddComponent<EnemyCoinSpecial>();
		ecs.explosion = Explosion();
		ecs.enemy01a = enemy01a;

		// Gameplay picks from these uniformly, so each of the nine, the tutorial enemy included,
		// has a 1 in 9 chance per spawn.
		gameplay.enemies = new[] { enemy00, enemy00Tut, enemy01, enemy02, enemy03, enemy04, enemy05, enemy06, coinSpecial };
	}

	void BuildPowerUps()
	{
		// One magnet and one bullet shield template are shared by all twelve power-ups.
		GameObject magnet = Prefab("Magnet", "Magnet", 0);
		magnet.AddComponent<MagnetFollow>();
		magnet.AddComponent<AudioSource>();
		GameObject bulletShield = Prefab("BulletShield", "BulletShield", 0);
		bulletShield.AddComponent<BulletShieldFollow>();
		bulletShield.AddComponent<AudioSource>();
		gameplay.powerUps = new GameObject[12];
		for (int n = 1; n <= 12; n++)
		{
			// Gives Power01 to Power12, each tagged with its own name and stored at index n-1.
			string name = "Power" + n.ToString("00");
			GameObject power = Prefab(name, name, 0.4f);
			PowerScript p = power.AddComponent<PowerScript>();
			p.explosion = Burst("PowerBurst");
			p.pickupParticle = Burst("PickupParticle");
			p.magnet = magnet;
			p.bulletShield = bulletShield;
			gameplay.powerUps[n - 1] = power;
		}
	}

	void BuildShots()
	{
		GameObject bullet = Shot("Bullet", "Bullet", 0.15f);
		bullet.AddComponent<Bullet>().explosion = Burst("ShotBurst");

		GameObject bounce = Shot("BounceShot", "Bullet", 0.15f);
		bounce.AddComponent<BounceShotBullet>().explosion = Burst("ShotBurst");

		GameObject ring = Prefab("ExplodeRing", "Untagged", 0);
		// The whole ring lives 1 second; its hit area is the child Ring, radius 0.5, tagged
		// BulletExplodeShot.
		ring.AddComponent<DestroyAfterTime>().timer2 = 1;
		BulletExplodeShota burst = ring.AddComponent<BulletExplodeShota>();
		burst.ring = Make("Ring", ring.transform, "BulletExplodeShot", 0, 0);
		burst.ring.AddComponent<SphereCollider>().radius = 0.5f;
		burst.speed = 0.02f;
		burst.ringEnd = Burst("RingEnd");
		GameObject explode = Shot("ExplodeShot", "Untagged", 0.15f);
		BulletExplodeShot es = explode.AddComponent<BulletExplodeShot>();
		es.explosion = Burst("ShotBurst");
		es.explodeShot = ring;
		es.timer1 = 0.5f;

		// A 1.2 radius blast that lasts 0.3 seconds.
		GameObject giantBlast = Prefab("GiantBlast", "BulletExplodeShot", 1.2f);
		giantBlast.AddComponent<DestroyAfterTime>().timer2 = 0.3f;
		GameObject giant = Shot("GiantShot", "Untagged", 0.3f);
		BulletGiantShot gs = giant.AddComponent<BulletGiantShot>();
		gs.explosion = Explosion();
		gs.giantShot = giantBlast;

		// Made with Prefab rather than Shot, so it gets no four-second timer.
		GameObject blast = Prefab("BlastShot", "BulletExplodeShot", 1f);
		blast.transform.localScale = new Vector3(2, 2, 2);
		blast.AddComponent<BlastShotBullet>().blastbulletexplode = Burst("BlastBurst");

		GameObject missile = Prefab("Missile", "BulletExplodeShot", 0.2f);
		missile.AddComponent<MissileBullet>().explosion = Burst("MissileBurst");

		// Indexed by Gameplay.shipGun: 1 bullet, 2 bounce, 3 bullet, 4 explode, 5 giant, 7 blast,
		// 8 missile, 9 bounce, 10 explode, and 11 and 12 bullet. Index 6 is null because Fire
		// switches on the laser instead, and index 0 is not used by StartGame, which sets gun 1.
		gameplay.shots = new[] { bullet, bullet, bounce, bullet, explode, giant, null, blast, missile, bounce, explode, bullet, bullet };
	}

	/// <summary>Presses the mouse on a button and releases it, a frame each, then one frame more, so that the screen shows what the press did.</summary>
	public bool Click(string name)
	{
		// An unknown name returns false without running any frame.
		if (!buttons.TryGetValue(name, out GameObject button))
			return false;
		Press(button.transform.position);
		return true;
	}

	/// <summary>Presses the mouse at a world point and releases it, a frame each, then one frame more, so that the screen shows what the press did.</summary>
	public void Tap(float x, float y) => Press(new Vector3(x, y, 0));

	void Press(Vector3 world)
	{
		Input.MoveMouse(camera.WorldToScreenPoint(world));
		// The button is held for one frame, then released for two, so each press costs three
		// frames.
		Input.SetMouseButton(true);
		Engine.RunFrames(1);
		Input.SetMouseButton(false);
		Engine.RunFrames(2);
	}

	/// <summary>
	/// Rounds to the nearest 60 fps frame: 1.5 s gives 90.5, which becomes 90 frames. A negative
	/// time truncates to zero or below, and no frame runs.
	/// </summary>
	public void Wait(float seconds) => Engine.RunFrames((int)(seconds * 60 + 0.5f));

	/// <summary>One line of what the screen shows.</summary>
	public string Status()
	{
		// Ship 1 counts as always unlocked; ships 2 to 8 count when their unlock icon is active.
		var unlocked = new List<int> { 1 };
		for (int n = 2; n <= 8; n++)
			if (ShipPart("ship0" + n + "unlock").activeSelf)
				unlocked.Add(n);
		// The first active model wins; with none active, FirstOrDefault gives 0.
		int model = Enumerable.Range(1, 8).FirstOrDefault(n => ShipPart("ship0" + n).activeSelf);
		// Counts live objects per tag, skipping Untagged and Button, as in "PlayerChar 1".
		// Templates under the inactive Prefabs root are not live and are never counted.
		var tags = Engine.LiveObjects.Where(o => o.tag != "Untagged" && o.tag != "Button").GroupBy(o => o.tag).Select(g => g.Key + " " + g.Count());
		// A visible menu wins; otherwise gameOn tells a running game from a finished one.
		return (menuPanel.activeSelf ? "[menu]" : Gameplay.gameOn ? "[game]" : "[game over]")
			+ " coins " + shipSelect.currentCoins.text + (shipSelect.currentCoins.color == shipSelect.textColors[1] ? " (red)" : "") + " best " + shipSelect.bestScore.text + " ship " + model
			+ " unlocked " + string.Join(",", unlocked) + " buyall " + (shipSelect.buyShips.activeSelf ? "shown" : "hidden")
			+ " sound " + (audio.audioEnabled ? "on" : "off") + " music " + (audio.musicEnabled ? "on" : "off")
			+ " signedin " + (SaveManager.gPlusEnabled == 1 ? "yes" : "no")
			+ " | score " + gameplay.scoreText.text + " ammo " + gameplay.ammoText.text + " gun " + Gameplay.shipGun + " hp " + PlayerShield.HP
			+ " | " + string.Join(", ", tags);
	}

	GameObject Make(string name, Transform parent, string tag, float x, float y)
	{
		var go = new GameObject(name);
		go.tag = tag;
		// Every object gets a SpriteRenderer, which Banner later reads back.
		go.AddComponent<SpriteRenderer>();
		if (parent != null)
		{
			// The parent is set first so that x and y are taken relative to it. A root object
			// keeps its own z.
			go.transform.parent = parent;
			go.transform.localPosition = new Vector3(x, y, 0);
		}
		else
			go.transform.position = new Vector3(x, y, go.transform.position.z);
		return go;
	}

	GameObject Wall(string name, float x)
	{
		GameObject wall = Make(name, null, "Walls", x, 0);
		// A box 0.5 wide, 20 tall and 2 deep, tagged Walls.
		wall.AddComponent<BoxCollider>().size = new Vector3(0.5f, 20, 2);
		return wall;
	}

	// A template under the inactive Prefabs object: outside the scene until it is instantiated.
	GameObject Prefab(string name, string tag, float radius)
	{
		GameObject go = Make(name, prefabs.transform, tag, 0, 0);
		// A radius of 0 means no collider at all.
		if (radius > 0)
			go.AddComponent<SphereCollider>().radius = radius;
		return go;
	}

	GameObject Shot(string name, string tag, float radius)
	{
		GameObject shot = Prefab(name, tag, radius);
		shot.AddComponent<DestroyAfterTime>().timer2 = 4;
		return shot;
	}

	GameObject Drop(string name, string tag)
	{
		GameObject drop = Prefab(name, tag, 0.3f);
		drop.AddComponent<AmmoMoveTo>();
		return drop;
	}

	GameObject Explosion()
	{
		// Each call makes a new, separate explosion template.
		GameObject explosion = Prefab("Explosion", "Untagged", 0);
		FadeAfterTime fade = explosion.AddComponent<FadeAfterTime>();
		fade.howLong = 0.2f;
		fade.speed = 0.3f;
		return explosion;
	}

	/// <summary>
	/// Templates made here remove themselves after seconds, 0.5 unless given.
	/// </summary>
	GameObject Burst(string name, float seconds = 0.5f)
	{
		GameObject burst = Prefab(name, "Untagged", 0);
		burst.AddComponent<DestroyAfterTime>().timer2 = seconds;
		return burst;
	}

	GameObject Banner(string name, float game)
	{
		GameObject banner = Prefab(name, "Untagged", 0);
		GifSequence01 frames = banner.AddComponent<GifSequence01>();
		frames.gif = banner.GetComponent<SpriteRenderer>();
		// Thirty named blank frames, with changeNow set to 0.1 and game marking which banner this
		// is.
		frames.gifTextures = Enumerable.Range(0, 30).Select(i => new Sprite { name = name + " frame " + i }).ToArray();
		frames.game = game;
		frames.changeNow = 0.1f;
		return banner;
	}

	/// <summary>One of ShipSelectMenu's wired models and icons, by its field's name.</summary>
	public GameObject ShipPart(string field) => (GameObject)typeof(ShipSelectMenu).GetField(field).GetValue(shipSelect);

	static AudioClip[] Clips(int count) => Enumerable.Range(0, count).Select(i => new AudioClip()).ToArray();

	/// <summary>
	/// Looks the field up on the runtime type, so the name must match a public instance field
	/// exactly.
	/// </summary>
	static void Field(object target, string name, object value) => target.GetType().GetField(name).SetValue(target, value);
}
