/*
 * Drives the menu through GameScene: buying and selecting ships with coins, the sound switches,
 * the buy-all purchase, sign-in reports, button presses by mouse and touch, and the menu's return
 * after a game. Each test starts from Fresh.Scene, sets SaveManager's fields directly, clicks
 * buttons by name and runs frames. Reread then reloads the save file, so that asserts on
 * PlayerPrefs see what was written to disk.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Assigning the path to itself drops the cached values, so the next GetInt reads the file
	/// instead of the values held in memory.
	/// </summary>
	static void Reread() => PlayerPrefs.path = PlayerPrefs.path;

	[Fact]
	public void AShipBoughtWithEnoughCoins()
	{
		GameScene scene = Fresh.Scene();
		SaveManager.currentCoins = 7;
		// Ship02 costs 5, so 7 coins leave 2, both in the field and in the coin text.
		scene.Click("Ship02");
		Assert.Equal(1, SaveManager.unlockShip02);
		Assert.Equal("2", scene.shipSelect.currentCoins.text);
		Assert.False(scene.ShipPart("ship02lock").activeSelf);
		Assert.True(scene.ShipPart("ship02unlock").activeSelf);
		// Buying ship 2 leaves ship 3 locked.
		Assert.True(scene.ShipPart("ship03lock").activeSelf);
		Assert.False(scene.ShipPart("ship03unlock1").activeSelf);
		Reread();
		Assert.Equal(1, PlayerPrefs.GetInt("unlockShip02"));
		Assert.Equal(2, PlayerPrefs.GetInt("currentCoins"));
	}

	[Fact]
	public void APurchaseRefusedForTooFewCoinsOrALockedPreviousShip()
	{
		GameScene scene = Fresh.Scene();
		SaveManager.currentCoins = 4;
		// 4 coins are one short of the price of 5, so nothing is bought and the coin text turns
		// textColors[1].
		scene.Click("Ship02");
		Assert.Equal(0, SaveManager.unlockShip02);
		Assert.Equal(4, SaveManager.currentCoins);
		Assert.True(scene.ShipPart("ship02lock").activeSelf);
		Assert.True(scene.shipSelect.textColors[1] == scene.shipSelect.currentCoins.color);
		// Within a second the coin text is back to textColors[0].
		scene.Wait(1);
		Assert.True(scene.shipSelect.textColors[0] == scene.shipSelect.currentCoins.color);

		SaveManager.currentCoins = 100;
		// Even with 100 coins Ship03 is refused while Ship02 is locked: no coins are spent, and
		// the text shows textColors[1] again.
		scene.Click("Ship03");
		Assert.Equal(0, SaveManager.unlockShip03);
		Assert.Equal(100, SaveManager.currentCoins);
		Assert.True(scene.shipSelect.textColors[1] == scene.shipSelect.currentCoins.color);
	}

	[Fact]
	public void PricesRiseAlongTheChainAndShipSevenShowsShipEightsLock()
	{
		GameScene scene = Fresh.Scene();
		SaveManager.currentCoins = 155;
		// Coins left after each buy, starting from 155: ships 2 to 8 cost 5, 10, 15, 20, 25, 30
		// and 50, which add up to 155, so the last buy leaves 0.
		int[] left = { 150, 140, 125, 105, 80, 50, 0 };
		for (int n = 2; n <= 8; n++)
		{
			scene.Click("Ship0" + n);
			Assert.Equal(left[n - 2], SaveManager.currentCoins);
			// Right after ship 7 is bought, ship 8's lock shows and its unlock1 part does not.
			if (n == 7)
			{
				Assert.True(scene.ShipPart("ship08lock").activeSelf);
				Assert.False(scene.ShipPart("ship08unlock1").activeSelf);
			}
		}
		Assert.Equal(1, SaveManager.unlockShip08);
		// With all eight ships owned, a refresh sets hideIAP to 1.
		ShipSelectMenu.refreshShips = true;
		Engine.RunFrames(1);
		Assert.Equal(1, SaveManager.hideIAP);
	}

	[Fact]
	public void SelectingAnUnlockedShip()
	{
		GameScene scene = Fresh.Scene();
		SaveManager.unlockShip02 = 1;
		SaveManager.bestScore02 = 1234;
		// An owned ship is selected instead of bought: it is shown in place of ship01, its own
		// best score appears and currentShip 2 is saved.
		scene.Click("Ship02");
		Assert.Equal(2, SaveManager.currentShip);
		Assert.True(scene.ShipPart("ship02").activeSelf);
		Assert.False(scene.ShipPart("ship01").activeSelf);
		Assert.Equal("1234", scene.shipSelect.bestScore.text);
		Reread();
		Assert.Equal(2, PlayerPrefs.GetInt("currentShip"));
	}

	[Fact]
	public void TheSoundAndMusicSwitches()
	{
		GameScene scene = Fresh.Scene();
		// Music plays from the start, and each click turns its switch off.
		Assert.True(scene.audio.musicPlayer.isPlaying);
		scene.Click("Audio");
		Assert.False(scene.audio.audioEnabled);
		Assert.False(scene.audio.buttonPlayer.isPlaying);
		scene.Click("Music");
		Assert.False(scene.audio.musicEnabled);
		Assert.False(scene.audio.musicPlayer.isPlaying);
		// With music off, raising both switchMusic flags starts neither game track.
		AudioManager.switchMusic1 = true;
		AudioManager.switchMusic2 = true;
		Engine.RunFrames(1);
		Assert.False(scene.audio.GameMusicPlayer.isPlaying);
		Assert.False(scene.audio.GameMusicPlayer2.isPlaying);
		Reread();
		Assert.Equal(0, PlayerPrefs.GetInt("AudioEnabled"));
		Assert.Equal(0, PlayerPrefs.GetInt("MusicEnabled"));
		// A second Audio click turns sound back on in both AudioManager and SaveManager.
		scene.Click("Audio");
		Assert.True(scene.audio.audioEnabled);
		Assert.Equal(1, SaveManager.audioEnabled);
	}

	[Fact]
	public void TheBuyAllButton()
	{
		GameScene scene = Fresh.Scene();
		GameObject buyAll = scene.buttons["BuyShips"];
		// The buy-all button is hidden until one game has been played, and it shows one frame
		// later.
		Assert.False(buyAll.activeSelf);
		SaveManager.gamesPlayed = 1;
		Engine.RunFrames(1);
		Assert.True(buyAll.activeSelf);

		// initiatePurchase only prints and the purchase count stays 0, so the click unlocks
		// nothing and the button stays.
		scene.Click("BuyShips");
		ShipSelectMenu.refreshShips = true;
		Engine.RunFrames(1);
		Assert.Equal(0, SaveManager.unlockShip02);
		Assert.True(buyAll.activeSelf);

		// With a count of 1 for unlockships, a refresh and two frames unlock ship 8, show its
		// unlocked part, hide the button and save hideIAP.
		Unibiller.SetPurchaseCountForTest("unlockships", 1);
		ShipSelectMenu.refreshShips = true;
		Engine.RunFrames(2);
		Assert.Equal(1, SaveManager.unlockShip08);
		Assert.True(scene.ShipPart("ship08unlock").activeSelf);
		Assert.False(buyAll.activeSelf);
		Reread();
		Assert.Equal(1, PlayerPrefs.GetInt("hideIAP"));
	}

	[Fact]
	public void SigningInAndEachShipAchievementReportedOnce()
	{
		GameScene scene = Fresh.Scene();
		// Signing in sets gPlusEnabled, and a click on ship01, which is already owned, reports
		// nothing.
		scene.Click("SignIn");
		Assert.Equal(1, SaveManager.gPlusEnabled);
		scene.Click("Ship01");
		Assert.Empty(Social.reports);
		// 15 coins pay 5 for ship02 and 10 for ship03, and the later click on ship01 must not
		// report either achievement a second time.
		SaveManager.currentCoins = 15;
		scene.Click("Ship02");
		scene.Click("Ship03");
		scene.Click("Ship01");
		Assert.Equal(1, Social.reports.Count(r => r.Contains("SHIP02")));
		Assert.Equal(1, Social.reports.Count(r => r.Contains("SHIP03")));
		Reread();
		Assert.Equal(1, PlayerPrefs.GetInt("GplusEnabled"));
	}

	[Fact]
	public void AButtonPressedAndReleasedByMouseAndByTouch()
	{
		GameScene scene = Fresh.Scene();
		Transform audio = scene.buttons["Audio"].transform;
		// The mouse goes to the Audio button's world position, turned into a screen point by the
		// scene's camera.
		Input.MoveMouse(scene.camera.WorldToScreenPoint(audio.position));
		Input.SetMouseButton(true);
		Engine.RunFrames(1);
		// A held press shows as a scale of 1.015, and the release brings it back to 1 and turns
		// audio off.
		Assert.Equal(1.015f, audio.localScale.x, 4);
		Input.SetMouseButton(false);
		Engine.RunFrames(1);
		Assert.Equal(1f, audio.localScale.x, 4);
		Assert.False(scene.audio.audioEnabled);

		// Dragging off a held button releases it.
		Input.SetMouseButton(true);
		Engine.RunFrames(1);
		// Pressed on Audio and then moved to (0, 3), off the button: the scale returns to 1 and
		// audio turns back on, as a release over the button does.
		Input.MoveMouse(scene.camera.WorldToScreenPoint(new Vector3(0, 3, 0)));
		Engine.RunFrames(1);
		Assert.Equal(1f, audio.localScale.x, 4);
		Assert.True(scene.audio.audioEnabled);
		Input.SetMouseButton(false);
		Engine.RunFrames(1);

		// The second finger presses what lies under it, not under the first.
		scene.input.useTouch = true;
		Transform music = scene.buttons["Music"].transform;
		// Touch input now: the first finger rests at (0, 3) while the second begins on Music, and
		// only Music grows.
		Input.SetTouches(new Touch { position = scene.camera.WorldToScreenPoint(new Vector3(0, 3, 0)), phase = TouchPhase.Stationary },
			new Touch { position = scene.camera.WorldToScreenPoint(music.position), phase = TouchPhase.Began });
		Engine.RunFrames(1);
		Assert.Equal(1.015f, music.localScale.x, 4);
		// One Ended touch over Music releases it and turns music off.
		Input.SetTouches(new Touch { position = scene.camera.WorldToScreenPoint(music.position), phase = TouchPhase.Ended });
		Engine.RunFrames(1);
		Assert.Equal(1f, music.localScale.x, 4);
		Assert.False(scene.audio.musicEnabled);
	}

	[Fact]
	public void TheMenuComesBackAfterAGame()
	{
		GameScene scene = Fresh.Scene();
		scene.Click("Play");
		// The menu hides as soon as Play is clicked.
		Assert.False(scene.menuPanel.activeSelf);
		Engine.RunFrames(1);
		scene.Tap(4.3f, 0);
		scene.Wait(2);
		Assert.False(Gameplay.gameOn);
		// Game over alone does not bring the menu back; 2.5 s later it returns, both visible flags
		// are set and ship 1's best score is shown.
		Assert.False(scene.menuPanel.activeSelf);
		scene.Wait(2.5f);
		Assert.True(scene.menuPanel.activeSelf);
		Assert.True(MenuSpawnScript01.visible && GifSequence.visible);
		Assert.Equal(SaveManager.bestScore01.ToString(), scene.shipSelect.bestScore.text);
	}
}
