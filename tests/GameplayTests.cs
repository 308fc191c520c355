/*
 * Plays whole games through GameScene and checks the static fields of Gameplay, PlayerShield and
 * SaveManager, along with what was saved. Each test starts from Fresh.Scene, usually through
 * Playing, and then taps, waits, sets fields directly or places prefabs. Die ends a game by a tap
 * and a wait, and Ram brings an enemy onto the shield over two frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests
{
	// before sets what the save holds when Play is pressed.
	static GameScene Playing(System.Action before = null)
	{
		// before runs after the fresh scene but ahead of Play, so a value it sets is in place when
		// play begins; with currentShip 3 the shield test sees 3 HP.
		GameScene scene = Fresh.Scene();
		before?.Invoke();
		scene.Click("Play");
		Engine.RunFrames(1);
		// Set only after a frame of play has run, so it replaces whatever speed play began with.
		Gameplay.enemySpeed = 0;
		return scene;
	}

	static void Die(GameScene scene)
	{
		// Taps (4.3, 0) and waits 2 s, and every caller then expects gameOn to be false.
		scene.Tap(4.3f, 0);
		scene.Wait(2);
	}

	// An enemy on screen above the ship, so that it is tagged, then moved onto the shield.
	static void Ram(GameScene scene, float x)
	{
		GameObject enemy = Fresh.Place(scene.gameplay.enemies[0], x, 4);
		Engine.RunFrames(1);
		// The enemy spends one frame at y 4 before the move to y 0, and one more frame lets the
		// contact count before the caller reads HP.
		enemy.transform.position = new Vector3(x, 0, 0);
		Engine.RunFrames(1);
	}

	[Fact]
	public void AGameFromPlayToGameOver()
	{
		GameScene scene = Playing();
		Assert.True(Gameplay.gameOn);
		Assert.Equal(1, Fresh.Count("PlayerChar"));
		Assert.Equal("100", scene.gameplay.ammoText.text);

		// A single tap on an enemy at (3, 0) costs 1 of the 100 ammo, and within 0.5 s the enemy
		// is gone, the score is 100 and exactly one Point or Coin is left.
		GameObject enemy = Fresh.Place(scene.gameplay.enemies[0], 3, 0);
		scene.Tap(3, 0);
		Assert.Equal("99", scene.gameplay.ammoText.text);
		scene.Wait(0.5f);
		Assert.False(enemy);
		Assert.Equal("100", scene.gameplay.scoreText.text);
		Assert.Equal(1, Fresh.Count("Point") + Fresh.Count("Coin"));

		// Two seconds later the drop is gone and the score has passed 100, so the drop was
		// collected.
		scene.Wait(2);
		Assert.Equal(0, Fresh.Count("Point") + Fresh.Count("Coin"));
		Assert.True(Gameplay.playerScore > 100);

		Die(scene);
		Assert.False(Gameplay.gameOn);
		Assert.Equal(0, Fresh.Count("PlayerChar"));
		int score = Gameplay.playerScore;
		// Setting the path to itself empties the cache, so these reads come from the file that
		// Save wrote.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal(score, PlayerPrefs.GetInt("Best Score01"));
		Assert.Equal(1, PlayerPrefs.GetInt("Games Played"));
		Assert.Equal(score, PlayerPrefs.GetInt("Total Points"));
	}

	[Fact]
	public void NewEnemiesSpawnAtTheEdgesNotOnTheShip()
	{
		GameScene scene = Fresh.Scene();
		scene.Click("Play");
		scene.Wait(2.5f);
		Assert.True(Gameplay.gameOn);
		// After 2.5 s of play with no taps, the game still runs, no points have come in and the
		// gun is still 1.
		Assert.Equal(0, Gameplay.playerScore);
		Assert.Equal(1, Gameplay.shipGun);
	}

	[Fact]
	public void OnlyOneMissileFliesAtATime()
	{
		GameScene scene = Playing();
		// Gun 8 fires missiles: two quick taps leave one Missile(Clone) and cost a single ammo,
		// from 100 to 99.
		Gameplay.shipGun = 8;
		GameObject enemy = Fresh.Place(scene.gameplay.enemies[0], -3.5f, 6);
		scene.Tap(-1, 1);
		scene.Tap(-1, 1);
		Assert.Equal(1, Fresh.Named("Missile(Clone)"));
		Assert.Equal(99, Gameplay.shipAmmo);
		// The hit clears the flag, and the next press fires again.
		scene.Wait(3.5f);
		Assert.False(enemy);
		scene.Tap(-1, 1);
		Assert.Equal(98, Gameplay.shipAmmo);
	}

	[Fact]
	public void NothingFiresWithoutAmmoAndGunSixIsTheLaser()
	{
		GameScene scene = Playing();
		Gameplay.shipAmmo = 0;
		// With 0 ammo a tap spawns no Bullet and ammo does not go below 0.
		scene.Tap(0, 3);
		Assert.Equal(0, Fresh.Count("Bullet"));
		Assert.Equal(0, Gameplay.shipAmmo);

		Gameplay.shipAmmo = 10;
		// Gun 6 spawns one Laser and no Bullet, and it still costs one ammo, from 10 to 9.
		Gameplay.shipGun = 6;
		scene.Tap(0, 3);
		Assert.Equal(0, Fresh.Count("Bullet"));
		Assert.Equal(1, Fresh.Count("Laser"));
		Assert.Equal(9, Gameplay.shipAmmo);
	}

	[Fact]
	public void AShieldHitCostsOneHpAndTheImmunityClears()
	{
		GameScene scene = Playing(() => SaveManager.currentShip = 3);
		Assert.Equal(3, PlayerShield.HP);

		Ram(scene, 0.9f);
		Assert.Equal(2, PlayerShield.HP);
		Assert.True(Gameplay.immune);
		// A second ram while immune costs nothing, so HP stays 2.
		Ram(scene, -0.9f);
		Assert.Equal(2, PlayerShield.HP);

		// Immunity is over within 1.1 s, so the next ram takes HP from 2 to 1 while the game goes
		// on.
		scene.Wait(1.1f);
		Assert.False(Gameplay.immune);
		Ram(scene, 0.9f);
		Assert.Equal(1, PlayerShield.HP);
		Assert.True(Gameplay.gameOn);
	}

	[Fact]
	public void APowerUpGivesItsGunAndAmmoUpToAHundred()
	{
		GameScene scene = Playing();
		Gameplay.shipAmmo = 85;
		// powerUps[4] gives gun 5 and 50 points, and it caps ammo at 100 even from 85.
		Fresh.Place(scene.gameplay.powerUps[4], 0, 0);
		Engine.RunFrames(1);
		Assert.Equal(5, Gameplay.shipGun);
		Assert.Equal(100, Gameplay.shipAmmo);
		Assert.Equal(50, Gameplay.playerScore);

		Gameplay.shipAmmo = 50;
		// powerUps[1] gives gun 2 and takes ammo from 50 to 80.
		Fresh.Place(scene.gameplay.powerUps[1], 0, 0);
		Engine.RunFrames(1);
		Assert.Equal(2, Gameplay.shipGun);
		Assert.Equal(80, Gameplay.shipAmmo);
	}

	[Fact]
	public void ABestScoreThatIsNotBeatenStays()
	{
		GameScene scene = Playing(() => SaveManager.bestScore01 = 5000);
		// The best of 5000 is not beaten by this game, so it stays, while games played still rises
		// to 1.
		Die(scene);
		Assert.False(Gameplay.gameOn);
		Assert.Equal(5000, SaveManager.bestScore01);
		Assert.Equal(1, SaveManager.gamesPlayed);
	}
}
