/*
 * Runs the ship selection screen: it keeps the coin counter current, turns one-frame purchase
 * requests into unlocks, and redraws the ship line-up when asked. Other code asks for a ship by
 * setting a static lockedShipNN flag. Update handles each request once: it spends SaveManager
 * coins, swaps lock and unlock objects, calls AchievementsCheck and saves. A failed request plays
 * a refusal sound and blinks the coin text. Setting refreshShips rebuilds the view from
 * SaveManager on the next frame, including the "unlockships" purchase and the current ship's best
 * score.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class ShipSelectMenu : MonoBehaviour
{
    /// <summary>
    /// These are the eight ship models; after a refresh exactly one of them is active, chosen by
    /// SaveManager.currentShip.
    /// </summary>
    public GameObject ship01;
	public GameObject ship02;
	public GameObject ship03;
	public GameObject ship04;
	public GameObject ship05;
	public GameObject ship06;
	public GameObject ship07;
	public GameObject ship08;
	public TextMesh currentCoins;
    /// <summary>
    /// Index 0 is the normal coin text color and index 1 is the blink color, so at least two
    /// entries are needed.
    /// </summary>
    public Color[] textColors;
    /// <summary>
    /// flashRed starts a one-second blink; flashTimer measures it and is reset to zero when the
    /// blink ends.
    /// </summary>
    bool flashRed;
    float flashTimer;
	
	/// <summary>
	/// This is static so any script can ask for a redraw; Update clears it after one full pass.
	/// </summary>
	public static bool refreshShips = false;
	
	/// <summary>
	/// Static purchase requests, one per lockable ship. Each is read and cleared within one Update,
	/// whether or not the purchase succeeds.
	/// </summary>
	public static bool lockedShip02;
	public static bool lockedShip03;
	public static bool lockedShip04;
	public static bool lockedShip05;
	public static bool lockedShip06;
	public static bool lockedShip07;
	public static bool lockedShip08;
	
	/// <summary>
	/// Each ship's lock object shows while the ship is locked and its unlock object once it is
	/// owned. Ship N's unlock1 object shows only while ship N-1 is still locked.
	/// </summary>
	public GameObject ship02lock;
	public GameObject ship02unlock;
	public GameObject ship03lock;
	public GameObject ship03unlock;
	public GameObject ship03unlock1;
	public GameObject ship04lock;
	public GameObject ship04unlock;
	public GameObject ship04unlock1;
	public GameObject ship05lock;
	public GameObject ship05unlock;
	public GameObject ship05unlock1;
	public GameObject ship06lock;
	public GameObject ship06unlock;
	public GameObject ship06unlock1;
	public GameObject ship07lock;
	public GameObject ship07unlock;
	public GameObject ship07unlock1;
	public GameObject ship08lock;
	public GameObject ship08unlock;
	public GameObject ship08unlock1;
	
	public GameObject buyShips;
    public TextMesh bestScore;

    void Start()
    {
		// Forces one full redraw on the first Update.
		refreshShips = true;
    }
		
	void Update()
	{	
		// Rewritten every frame, so coin changes made anywhere show at once.
		currentCoins.text = SaveManager.currentCoins.ToString();
		
		
		// The store offer appears only after at least one game has been played and while hideIAP
		// is not 1.
		if(SaveManager.gamesPlayed >= 1 && SaveManager.hideIAP != 1)
		{
			buyShips.gameObject.SetActive(true);
		}
		else
		{
			buyShips.gameObject.SetActive(false);
		}
		
		// Requests run in order 02 to 08 within one frame, each against the coins left by the ones
		// before. For example, 12 coins buying ship02 leaves 7, too few for ship03 at 10.
		if(lockedShip02)
		{
			// Ship02 needs only coins; every later ship also needs the previous one owned.
			if(SaveManager.currentCoins >= 5)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship02lock.gameObject.SetActive(false);
				ship02unlock.gameObject.SetActive(true);
				// A purchase reveals the next ship's lock and hides its unlock1 object, because
				// that ship becomes the next one to buy.
				ship03lock.gameObject.SetActive(true);
				ship03unlock1.gameObject.SetActive(false);
				SaveManager.currentCoins = SaveManager.currentCoins - 5;
				SaveManager.unlockShip02 = 1;
				// AchievementsCheck runs before SaveData, so the achievement flags it sets are
				// stored together with the purchase.
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				// Here the player lacks coins, or for ships 03 to 08 the previous ship is not
				// owned: no coins are taken, and a refusal sound and coin blink follow.
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			// Cleared on both paths so one request can never charge twice.
			lockedShip02 = false;
		}
		if(lockedShip03)
		{
			// Prices rise by 5 per ship: 10, 15, 20, 25 and 30, then 50 for ship08.
			if(SaveManager.currentCoins >= 10 && SaveManager.unlockShip02 == 1)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship03lock.gameObject.SetActive(false);
				ship03unlock.gameObject.SetActive(true);
				ship04lock.gameObject.SetActive(true);
				ship04unlock1.gameObject.SetActive(false);
				SaveManager.currentCoins = SaveManager.currentCoins - 10;
				SaveManager.unlockShip03 = 1;
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			lockedShip03 = false;
		}
		if(lockedShip04)
		{
			if(SaveManager.currentCoins >= 15 && SaveManager.unlockShip03 == 1)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship04lock.gameObject.SetActive(false);
				ship04unlock.gameObject.SetActive(true);
				ship05lock.gameObject.SetActive(true);
				ship05unlock1.gameObject.SetActive(false);
				SaveManager.currentCoins = SaveManager.currentCoins - 15;
				SaveManager.unlockShip04 = 1;
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			lockedShip04 = false;
		}
		if(lockedShip05)
		{
			if(SaveManager.currentCoins >= 20 && SaveManager.unlockShip04 == 1)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship05lock.gameObject.SetActive(false);
				ship05unlock.gameObject.SetActive(true);
				ship06lock.gameObject.SetActive(true);
				ship06unlock1.gameObject.SetActive(false);
				SaveManager.currentCoins = SaveManager.currentCoins - 20;
				SaveManager.unlockShip05 = 1;
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			lockedShip05 = false;
		}
		if(lockedShip06)
		{
			if(SaveManager.currentCoins >= 25 && SaveManager.unlockShip05 == 1)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship06lock.gameObject.SetActive(false);
				ship06unlock.gameObject.SetActive(true);
				ship07lock.gameObject.SetActive(true);
				ship07unlock1.gameObject.SetActive(false);
				SaveManager.currentCoins = SaveManager.currentCoins - 25;
				SaveManager.unlockShip06 = 1;
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			lockedShip06 = false;
		}
		if(lockedShip07)
		{
			if(SaveManager.currentCoins >= 30 && SaveManager.unlockShip06 == 1)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship07lock.gameObject.SetActive(false);
				ship07unlock.gameObject.SetActive(true);
				ship08lock.gameObject.SetActive(true);
				ship08unlock1.gameObject.SetActive(false);
				SaveManager.currentCoins = SaveManager.currentCoins - 30;
				SaveManager.unlockShip07 = 1;
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			lockedShip07 = false;
		}
		if(lockedShip08)
		{
			if(SaveManager.currentCoins >= 50 && SaveManager.unlockShip07 == 1)
			{
				AudioManager.Instance.PlayCoinPickup();
				ship08lock.gameObject.SetActive(false);
				// Ship08 is the last ship, so no further lock is revealed.
				ship08unlock.gameObject.SetActive(true);
				SaveManager.currentCoins = SaveManager.currentCoins - 50;
				SaveManager.unlockShip08 = 1;
				AchievementsCheck ();
				SaveManager.SaveData();
			}
			else
			{
				AudioManager.Instance.PlayButtonNo();
				flashRed = true;
			}
			lockedShip08 = false;
		}	
		// Blink timing: textColors[1] from 0 to 0.3 s, [0] to 0.35, [1] to 0.65, [0] to 0.7 and
		// [1] to 1 s, then back to [0]. Another failure during a blink keeps the running timer
		// rather than restarting it.
		if(flashRed == true)
        {
            flashTimer += Time.deltaTime;
            if(flashTimer < 1f)
            {
                if(flashTimer < 0.3f)
                {
                    currentCoins.color = textColors[1];
                }
                else if(flashTimer < 0.35f)
                {
                    currentCoins.color = textColors[0];
                }
                else if(flashTimer < 0.65f)
                {
                    currentCoins.color = textColors[1];
                }
                else if(flashTimer < 0.7f)
                {
                    currentCoins.color = textColors[0];
                }
                else if(flashTimer < 1f)
                {
                    currentCoins.color = textColors[1];
                }
            }
            else
            {
                currentCoins.color = textColors[0];
                flashRed = false;
                flashTimer = 0f;
            }
        }
       
		
		
		
		// Full redraw from saved state, run only on frames where refreshShips is set.
		if(refreshShips == true)
		{
			
			// Reports achievements owed for ships already owned, for example after saved data has
			// been loaded.
			AchievementsCheck ();

			// Shows only the currentShip model; for a value outside 1 to 8 the models keep their
			// previous state.
			if(SaveManager.currentShip == 1)
			{
				ship01.gameObject.SetActive(true);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 2)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(true);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 3)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(true);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 4)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(true);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 5)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(true);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 6)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(true);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 7)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(true);
				ship08.gameObject.SetActive(false);
			}
			if(SaveManager.currentShip == 8)
			{
				ship01.gameObject.SetActive(false);
				ship02.gameObject.SetActive(false);
				ship03.gameObject.SetActive(false);
				ship04.gameObject.SetActive(false);
				ship05.gameObject.SetActive(false);
				ship06.gameObject.SetActive(false);
				ship07.gameObject.SetActive(false);
				ship08.gameObject.SetActive(true);
			}
			
			// Lock visuals follow the saved unlock flags, and each flag also decides the next
			// ship's unlock1 object.
			if(SaveManager.unlockShip02 == 1)
			{
				ship02lock.gameObject.SetActive(false);
				ship02unlock.gameObject.SetActive(true);
				ship03unlock1.gameObject.SetActive(false);
			}
			else
			{
				ship02lock.gameObject.SetActive(true);
				ship02unlock.gameObject.SetActive(false);
				ship03unlock1.gameObject.SetActive(true);
			}
			
			if(SaveManager.unlockShip03 == 1)
			{
				ship03lock.gameObject.SetActive(false);
				ship03unlock.gameObject.SetActive(true);
				ship04unlock1.gameObject.SetActive(false);
			}
			else
			{
				ship03lock.gameObject.SetActive(true);
				ship03unlock.gameObject.SetActive(false);
				ship04unlock1.gameObject.SetActive(true);
			}
			
			if(SaveManager.unlockShip04 == 1)
			{
				ship04lock.gameObject.SetActive(false);
				ship04unlock.gameObject.SetActive(true);
				ship05unlock1.gameObject.SetActive(false);
			}
			else
			{
				ship04lock.gameObject.SetActive(true);
				ship04unlock.gameObject.SetActive(false);
				ship05unlock1.gameObject.SetActive(true);
			}
			
			if(SaveManager.unlockShip05 == 1)
			{
				ship05lock.gameObject.SetActive(false);
				ship05unlock.gameObject.SetActive(true);
				ship06unlock1.gameObject.SetActive(false);
			}
			else
			{
				ship05lock.gameObject.SetActive(true);
				ship05unlock.gameObject.SetActive(false);
				ship06unlock1.gameObject.SetActive(true);
			}
			
			if(SaveManager.unlockShip06 == 1)
			{
				ship06lock.gameObject.SetActive(false);
				ship06unlock.gameObject.SetActive(true);
				ship07unlock1.gameObject.SetActive(false);
			}
			else
			{
				ship06lock.gameObject.SetActive(true);
				ship06unlock.gameObject.SetActive(false);
				ship07unlock1.gameObject.SetActive(true);
			}
			
			if(SaveManager.unlockShip07 == 1)
			{
				ship07lock.gameObject.SetActive(false);
				ship07unlock.gameObject.SetActive(true);
				ship08unlock1.gameObject.SetActive(false);
			}
			else
			{
				ship07lock.gameObject.SetActive(true);
				ship07unlock.gameObject.SetActive(false);
				ship08unlock1.gameObject.SetActive(true);
			}
			
			if(SaveManager.unlockShip08 == 1)
			{
				ship08lock.gameObject.SetActive(false);
				ship08unlock.gameObject.SetActive(true);
			}
			else
			{
				ship08lock.gameObject.SetActive(true);
				ship08unlock.gameObject.SetActive(false);
			}
			
			
			// A purchase count of exactly one for "unlockships" overrides the visuals set above.
			// It marks every ship owned, hides the store offer, and saves before reporting
			// achievements.
			if(Unibiller.GetPurchaseCount("unlockships") == 1)
			{
				ship02lock.gameObject.SetActive(false);
				ship02unlock.gameObject.SetActive(true);
				ship03lock.gameObject.SetActive(false);
				ship03unlock.gameObject.SetActive(true);
				ship03unlock1.gameObject.SetActive(false);
				ship04lock.gameObject.SetActive(false);
				ship04unlock.gameObject.SetActive(true);
				ship04unlock1.gameObject.SetActive(false);
				ship05lock.gameObject.SetActive(false);
				ship05unlock.gameObject.SetActive(true);
				ship05unlock1.gameObject.SetActive(false);
				ship06lock.gameObject.SetActive(false);
				ship06unlock.gameObject.SetActive(true);
				ship06unlock1.gameObject.SetActive(false);
				ship07lock.gameObject.SetActive(false);
				ship07unlock.gameObject.SetActive(true);
				ship07unlock1.gameObject.SetActive(false);
				ship08lock.gameObject.SetActive(false);
				ship08unlock.gameObject.SetActive(true);
				ship08unlock1.gameObject.SetActive(false);
				SaveManager.unlockShip02 = 1;
				SaveManager.unlockShip03 = 1;
				SaveManager.unlockShip04 = 1;
				SaveManager.unlockShip05 = 1;
				SaveManager.unlockShip06 = 1;
				SaveManager.unlockShip07 = 1;
				SaveManager.unlockShip08 = 1;
				SaveManager.hideIAP = 1;
				SaveManager.SaveData();
				AchievementsCheck ();
			}
			
			// Owning every ship by coins also hides the store offer; this changes only the
			// in-memory value, and no SaveData call follows here.
			if(SaveManager.unlockShip02 == 1 && SaveManager.unlockShip03 == 1 && SaveManager.unlockShip04 == 1 && SaveManager.unlockShip05 == 1
				&& SaveManager.unlockShip06 == 1 && SaveManager.unlockShip07 == 1 && SaveManager.unlockShip08 == 1)
			{
				SaveManager.hideIAP = 1;
			}
			
			
			// Shows the best score kept for the current ship; for an out-of-range ship the text is
			// left unchanged.
			if(SaveManager.currentShip == 1)
			{
				bestScore.text = SaveManager.bestScore01.ToString();
			}
			else if (SaveManager.currentShip == 2)
			{
				bestScore.text = SaveManager.bestScore02.ToString();
			}
			else if (SaveManager.currentShip == 3)
			{
				bestScore.text = SaveManager.bestScore03.ToString();
			}
			else if (SaveManager.currentShip == 4)
			{
				bestScore.text = SaveManager.bestScore04.ToString();
			}
			else if (SaveManager.currentShip == 5)
			{
				bestScore.text = SaveManager.bestScore05.ToString();
			}
			else if (SaveManager.currentShip == 6)
			{
				bestScore.text = SaveManager.bestScore06.ToString();
			}
			else if (SaveManager.currentShip == 7)
			{
				bestScore.text = SaveManager.bestScore07.ToString();
			}
			else if (SaveManager.currentShip == 8)
			{
				bestScore.text = SaveManager.bestScore08.ToString();
			}
			// Cleared so the rebuild runs once per request.
			refreshShips = false;
		}
	}

	
	/// <summary>
	/// When gPlusEnabled is not 0, reports Social achievements for owned ships. The unlockShipNNa
	/// flags mark ships already reported, so each report is normally sent once. The achieveDC pass
	/// below then reports every owned ship once more regardless of those flags and sets achieveDC
	/// to 1. This method does not save; the flags persist only when a caller calls SaveData
	/// afterwards.
	/// </summary>
	public void AchievementsCheck()
	{
		if(SaveManager.gPlusEnabled != 0)
		{	
			if(SaveManager.unlockShip02 == 1 && SaveManager.unlockShip02a == 0)
			{
				// 100 marks the achievement complete; the callback ignores the result, and the
				// flag is set without waiting for it.
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP02", 100.0f, (bool success) => {});
				SaveManager.unlockShip02a = 1;
				
			}
			if(SaveManager.unlockShip03 == 1 && SaveManager.unlockShip03a == 0)
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP03", 100.0f, (bool success) => {});
				SaveManager.unlockShip03a = 1;

			}
			if(SaveManager.unlockShip04 == 1 && SaveManager.unlockShip04a == 0)
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP04", 100.0f, (bool success) => {});
				SaveManager.unlockShip04a = 1;
				
			}
			if(SaveManager.unlockShip05 == 1 && SaveManager.unlockShip05a == 0)
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP05", 100.0f, (bool success) => {});
				SaveManager.unlockShip05a = 1;
				
			}
			if(SaveManager.unlockShip06 == 1 && SaveManager.unlockShip06a == 0)
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP06", 100.0f, (bool success) => {});
				SaveManager.unlockShip06a = 1;
				
			}
			if(SaveManager.unlockShip07 == 1 && SaveManager.unlockShip07a == 0)
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP07", 100.0f, (bool success) => {});
				SaveManager.unlockShip07a = 1;
				
			}
			if(SaveManager.unlockShip08 == 1 && SaveManager.unlockShip08a == 0)
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_SHIP08", 100.0f, (bool success) => {});
				SaveManager.unlockShip08a = 1;
				
			}
			
			// One-time pass that ignores the "a" flags, so ships already reported above in this
			// call are sent again.
			if(SaveManager.achieveDC == 0)
			{
				if(SaveManager.unlockShip02 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP02", 100.0f, (bool success) => {});
					SaveManager.unlockShip02a = 1;
					
				}
				if(SaveManager.unlockShip03 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP03", 100.0f, (bool success) => {});
					SaveManager.unlockShip03a = 1;

				}
				if(SaveManager.unlockShip04 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP04", 100.0f, (bool success) => {});
					SaveManager.unlockShip04a = 1;
				
				}
				if(SaveManager.unlockShip05 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP05", 100.0f, (bool success) => {});
					SaveManager.unlockShip05a = 1;
				
				}
				if(SaveManager.unlockShip06 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP06", 100.0f, (bool success) => {});
					SaveManager.unlockShip06a = 1;
				
				}
				if(SaveManager.unlockShip07 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP07", 100.0f, (bool success) => {});
					SaveManager.unlockShip07a = 1;
				
				}
				if(SaveManager.unlockShip08 == 1)
				{
					Social.ReportProgress ("ACHIEVEMENT_ID_SHIP08", 100.0f, (bool success) => {});
					SaveManager.unlockShip08a = 1;
				
				}
			
				SaveManager.achieveDC = 1;
			}
		}
	}
}
