using UnityEngine;

/// <summary>
/// Menu controller: loads the save, acts on each button that InputManager reports by name, and
/// shows the menu again a little after a game has ended.
/// </summary>
public class GUIManager : MonoBehaviour
{
	public static bool disableTouch;
	public GameObject menuPanel;
	float menuTimer;

	void Awake ()
	{
		// Runs before every Start, so AudioManager reads the saved sound settings.
		SaveManager.LoadData();
	}

	void Update ()
	{
		if (Gameplay.collided == true && Gameplay.gameOn == false && menuPanel.activeSelf == false)
		{
			menuTimer += Time.deltaTime;
			if (menuTimer > 2f)
			{
				menuTimer = 0;
				menuPanel.SetActive(true);
				MenuSpawnScript01.visible = true;
				GifSequence.visible = true;
				GifSequence.newBanner = true;
				ShipSelectMenu.refreshShips = true;
			}
		}
	}

	public void ButtonPressed (string name)
	{
		AudioManager.Instance.PlayMenuClick();
		switch (name)
		{
		case "Play":
			menuPanel.SetActive(false);
			MenuSpawnScript01.visible = false;
			GifSequence.visible = false;
			Gameplay.gameOn = true;
			break;
		case "Audio":
			AudioManager.Instance.ChangeAudioState();
			break;
		case "Music":
			AudioManager.Instance.ChangeMusicState();
			break;
		// An unlocked ship is selected; a locked one asks ShipSelectMenu to buy it.
		case "Ship01":
			SelectShip(1);
			break;
		case "Ship02":
			if (SaveManager.unlockShip02 == 1) SelectShip(2); else ShipSelectMenu.lockedShip02 = true;
			break;
		case "Ship03":
			if (SaveManager.unlockShip03 == 1) SelectShip(3); else ShipSelectMenu.lockedShip03 = true;
			break;
		case "Ship04":
			if (SaveManager.unlockShip04 == 1) SelectShip(4); else ShipSelectMenu.lockedShip04 = true;
			break;
		case "Ship05":
			if (SaveManager.unlockShip05 == 1) SelectShip(5); else ShipSelectMenu.lockedShip05 = true;
			break;
		case "Ship06":
			if (SaveManager.unlockShip06 == 1) SelectShip(6); else ShipSelectMenu.lockedShip06 = true;
			break;
		case "Ship07":
			if (SaveManager.unlockShip07 == 1) SelectShip(7); else ShipSelectMenu.lockedShip07 = true;
			break;
		case "Ship08":
			if (SaveManager.unlockShip08 == 1) SelectShip(8); else ShipSelectMenu.lockedShip08 = true;
			break;
		case "BuyShips":
			Unibiller.initiatePurchase("unlockships");
			break;
		case "SignIn":
			Social.localUser.Authenticate((bool success) => {
				SaveManager.gPlusEnabled = success ? 1 : 0;
				SaveManager.SaveData();
			});
			break;
		}
	}

	void SelectShip (int ship)
	{
		SaveManager.currentShip = ship;
		SaveManager.SaveData();
		ShipSelectMenu.refreshShips = true;
	}
}
