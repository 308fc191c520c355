/*
 * Holds the player's progress and settings as static fields and mirrors them to PlayerPrefs.
 * LoadData fills the fields from stored keys, and SaveData writes every field back under the same
 * keys and flushes them. On the first run, marked by the missing "FirstTime" key, LoadData saves
 * the initial values instead of reading them, so later loads find every key present. Fields hold
 * their initializers until LoadData runs, and changes are lost unless SaveData follows.
 */
using UnityEngine;

public static class SaveManager {
	/// <summary>
	/// PlayerShield reads this to pick shield hit points and PointScript to pick ammo per pickup;
	/// both handle the values 1 through 8.
	/// </summary>
	public static int currentShip = 1;
	public static int showAd;
	public static int showPromo;
	
	public static int playMode;
    public static int hideIAP;
	
	public static int achieveDC;

	public static int unlockShip02;
	public static int unlockShip03;
	public static int unlockShip04;
	public static int unlockShip05;
	public static int unlockShip06;
	public static int unlockShip07;
	public static int unlockShip08;
	
	//achievements
	public static int unlockShip02a;
	public static int unlockShip03a;
	public static int unlockShip04a;
	public static int unlockShip05a;
	public static int unlockShip06a;
	public static int unlockShip07a;
	public static int unlockShip08a;
	
	public static int powerup01;
	public static int powerup02;
	public static int powerup03;
	public static int powerup04;
	public static int powerup05;
	public static int powerup06;
	public static int powerup07;
	public static int powerup08;
	
	public static int currentCoins;
    public static int timesOpened;
    public static int gamesPlayed;
    public static int totalPoints;
    public static int bestScore01;
    public static int bestScore02;
    public static int bestScore03;
    public static int bestScore04;
    public static int bestScore05;
    public static int bestScore06;
    public static int bestScore07;
    public static int bestScore08;
    public static int ratedAlready;
    public static int gPlusEnabled;

    public static string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

	/// <summary>
	/// Only 1 is treated as sound on; any other value mutes the weapon effects in PlayerScript.
	/// </summary>
	public static int audioEnabled = 1;
	public static int musicEnabled = 1;
	
	public static void LoadData() 
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so reading on a fresh install would turn
		// audio and music off and set currentShip to 0.
		if (!PlayerPrefs.HasKey ("FirstTime")) 
		{
			// Writes the current field values, which on a first run are the initializers:
			// currentShip 1, audio and music 1, everything else 0.
			SaveData();
		} 
		else 
		{
			showPromo = PlayerPrefs.GetInt ("showPromo");
			showAd = PlayerPrefs.GetInt ("showAd");
			achieveDC = PlayerPrefs.GetInt ("achieveDC");
			
			playMode = PlayerPrefs.GetInt("playMode");
			
			currentShip = PlayerPrefs.GetInt ("currentShip");

            hideIAP = PlayerPrefs.GetInt("hideIAP");
						
			unlockShip02 = PlayerPrefs.GetInt ("unlockShip02");
			unlockShip03 = PlayerPrefs.GetInt ("unlockShip03");			
			unlockShip04 = PlayerPrefs.GetInt ("unlockShip04");
			unlockShip05 = PlayerPrefs.GetInt ("unlockShip05");
			unlockShip06 = PlayerPrefs.GetInt ("unlockShip06");
			unlockShip07 = PlayerPrefs.GetInt ("unlockShip07");
			unlockShip08 = PlayerPrefs.GetInt ("unlockShip08");
			
			unlockShip02a = PlayerPrefs.GetInt ("unlockShip02a");
			unlockShip03a = PlayerPrefs.GetInt ("unlockShip03a");			
			unlockShip04a = PlayerPrefs.GetInt ("unlockShip04a");
			unlockShip05a = PlayerPrefs.GetInt ("unlockShip05a");
			unlockShip06a = PlayerPrefs.GetInt ("unlockShip06a");
			unlockShip07a = PlayerPrefs.GetInt ("unlockShip07a");
			unlockShip08a = PlayerPrefs.GetInt ("unlockShip08a");

			powerup01 = PlayerPrefs.GetInt ("powerup01");
			powerup02 = PlayerPrefs.GetInt ("powerup02");
			powerup03 = PlayerPrefs.GetInt ("powerup03");			
			powerup04 = PlayerPrefs.GetInt ("powerup04");
			powerup05 = PlayerPrefs.GetInt ("powerup05");
			powerup06 = PlayerPrefs.GetInt ("powerup06");
			powerup07 = PlayerPrefs.GetInt ("powerup07");
			powerup08 = PlayerPrefs.GetInt ("powerup08");
			
			currentCoins = PlayerPrefs.GetInt ("currentCoins");
			// Several keys contain spaces or differ in case from their fields; each string here
			// must match the one in SaveData exactly, or the stored value is read as 0.
			timesOpened = PlayerPrefs.GetInt ("Times Opened");
			gamesPlayed = PlayerPrefs.GetInt ("Games Played");
			totalPoints = PlayerPrefs.GetInt ("Total Points");
			bestScore01 = PlayerPrefs.GetInt ("Best Score01");
			bestScore02 = PlayerPrefs.GetInt ("Best Score02");
			bestScore03 = PlayerPrefs.GetInt ("Best Score03");
			bestScore04 = PlayerPrefs.GetInt ("Best Score04");
			bestScore05 = PlayerPrefs.GetInt ("Best Score05");
			bestScore06 = PlayerPrefs.GetInt ("Best Score06");
			bestScore07 = PlayerPrefs.GetInt ("Best Score07");
			bestScore08 = PlayerPrefs.GetInt ("Best Score08");
			ratedAlready = PlayerPrefs.GetInt ("RatedAlready");
			
			audioEnabled = PlayerPrefs.GetInt ("AudioEnabled");
			musicEnabled = PlayerPrefs.GetInt ("MusicEnabled");
			
			gPlusEnabled = PlayerPrefs.GetInt ("GplusEnabled");
		}
	}
	
	public static void SaveData() 
	{	
		// Written first so the next LoadData takes the reading path.
		PlayerPrefs.SetInt ("FirstTime", 1);
		
		// Each key written here must have a matching read in LoadData, or that field starts every
		// launch at its initializer.
		PlayerPrefs.SetInt ("showPromo", showPromo);
		PlayerPrefs.SetInt ("showAd", showAd);
		
		PlayerPrefs.SetInt ("playMode", playMode);

        PlayerPrefs.SetInt("achieveDC", achieveDC);

		PlayerPrefs.SetInt ("currentShip", currentShip);
		PlayerPrefs.SetInt ("hideIAP", hideIAP);
		
		PlayerPrefs.SetInt ("unlockShip02", unlockShip02);
		PlayerPrefs.SetInt ("unlockShip03", unlockShip03);
		PlayerPrefs.SetInt ("unlockShip04", unlockShip04);
		PlayerPrefs.SetInt ("unlockShip05", unlockShip05);
		PlayerPrefs.SetInt ("unlockShip06", unlockShip06);
		PlayerPrefs.SetInt ("unlockShip07", unlockShip07);
		PlayerPrefs.SetInt ("unlockShip08", unlockShip08);

		PlayerPrefs.SetInt ("unlockShip02a", unlockShip02a);
		PlayerPrefs.SetInt ("unlockShip03a", unlockShip03a);
		PlayerPrefs.SetInt ("unlockShip04a", unlockShip04a);
		PlayerPrefs.SetInt ("unlockShip05a", unlockShip05a);
		PlayerPrefs.SetInt ("unlockShip06a", unlockShip06a);
		PlayerPrefs.SetInt ("unlockShip07a", unlockShip07a);
		PlayerPrefs.SetInt ("unlockShip08a", unlockShip08a);
		
		PlayerPrefs.SetInt ("powerup01", powerup01);
		PlayerPrefs.SetInt ("powerup02", powerup02);
		PlayerPrefs.SetInt ("powerup03", powerup03);
		PlayerPrefs.SetInt ("powerup04", powerup04);
		PlayerPrefs.SetInt ("powerup05", powerup05);
		PlayerPrefs.SetInt ("powerup06", powerup06);
		PlayerPrefs.SetInt ("powerup07", powerup07);
		PlayerPrefs.SetInt ("powerup08", powerup08);
		
		PlayerPrefs.SetInt ("currentCoins", currentCoins);
		PlayerPrefs.SetInt ("Times Opened", timesOpened);
		PlayerPrefs.SetInt ("Games Played", gamesPlayed);
		PlayerPrefs.SetInt ("Total Points", totalPoints);
		PlayerPrefs.SetInt ("Best Score01", bestScore01);
		PlayerPrefs.SetInt ("Best Score02", bestScore02);
		PlayerPrefs.SetInt ("Best Score03", bestScore03);
		PlayerPrefs.SetInt ("Best Score04", bestScore04);
		PlayerPrefs.SetInt ("Best Score05", bestScore05);
		PlayerPrefs.SetInt ("Best Score06", bestScore06);
		PlayerPrefs.SetInt ("Best Score07", bestScore07);
		PlayerPrefs.SetInt ("Best Score08", bestScore08);
		PlayerPrefs.SetInt ("RatedAlready", ratedAlready);
		
		PlayerPrefs.SetInt ("AudioEnabled", audioEnabled);
		PlayerPrefs.SetInt ("MusicEnabled", musicEnabled);

		PlayerPrefs.SetInt ("GplusEnabled", gPlusEnabled);
		
        // Flushes to disk now rather than waiting for the application to quit, so progress
        // survives a crash or forced close.
        PlayerPrefs.Save();
    }
}
