/*
 * Runs a fresh GameScene through engine frames to check the menu ships, the banner rotation and
 * the Play button, and how wall scale follows camera pixel size.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void MenuShipsFlyAcrossAndBannersTakeTurnsUntilPlayHidesTheMenu()
	{
		GameScene scene = Fresh.Scene();
		Engine.RunFrames(1);
		GameObject ship = Engine.LiveObjects.First(o => o.tag == "MenuShip");
		Assert.Equal("MenuSpawner", ship.transform.parent.gameObject.name);
		float x = ship.transform.position.x;
		Engine.RunFrames(10);
		Assert.NotEqual(x, ship.transform.position.x);

		Assert.Equal(1, Fresh.Named("PromoBanner(Clone)"));
		// Four seconds later the promo banner is replaced by exactly one of the two game banners.
		scene.Wait(4);
		Assert.Equal(0, Fresh.Named("PromoBanner(Clone)"));
		Assert.Equal(1, Fresh.Named("GameBanner1(Clone)") + Fresh.Named("GameBanner2(Clone)"));

		scene.Click("Play");
		scene.Wait(0.5f);
		Assert.Equal(0, Fresh.Count("MenuShip"));
		Assert.Equal(0, Fresh.Named("GameBanner1(Clone)") + Fresh.Named("GameBanner2(Clone)"));
	}

	[Fact]
	public void ResolutionManagerStretchesTheWallsByTheAspectsFactor()
	{
		GameScene scene = Fresh.Scene();
		Assert.Equal(1.25f, scene.leftWall.transform.localScale.x);
		Assert.Equal(1.25f, scene.rightWall.transform.localScale.x);

		// Resetting the engine gives each camera size its own scene: a square camera expects 1.5,
		// and a 353 by 536 camera expects 1.1.
		Engine.Reset();
		scene = new GameScene();
		scene.camera.pixelWidth = scene.camera.pixelHeight;
		Engine.RunFrames(1);
		Assert.Equal(1.5f, scene.leftWall.transform.localScale.x);

		Engine.Reset();
		scene = new GameScene();
		scene.camera.pixelWidth = 353;
		scene.camera.pixelHeight = 536;
		Engine.RunFrames(1);
		Assert.Equal(1.1f, scene.leftWall.transform.localScale.x);
	}
}
