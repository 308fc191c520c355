/*
 * Central sound player for the game. One instance, reachable through Instance once its Start has
 * run, holds the editor-assigned audio sources and clips and exposes a Play method per sound
 * event. Start and the two Change methods keep the enabled flags in step with SaveManager and
 * write them back with SaveData. Sounds that can fire in quick succession rotate through several
 * sources by counters, so a new sound lands on a different source than the last one. Music changes
 * are requested through two static flags that Update polls each frame.
 */
using UnityEngine;


public class AudioManager : MonoBehaviour
{

    /// <summary>
    /// Start plays only this source, and ChangeMusicState can stop it but never restarts it.
    /// </summary>
    public AudioSource musicPlayer;
    public AudioSource buttonPlayer;
    /// <summary>
    /// Also carries the take-off clip in PlayPlayerTakeOff, so a fail sound and a take-off sound
    /// cut each other off.
    /// </summary>
    public AudioSource FailPlayer;

    public AudioSource GameMusicPlayer;
    public AudioSource GameMusicPlayer2;

    public AudioSource WhooshPlayer;
    public AudioSource WhooshPlayer2;
    public AudioSource WhooshPlayer3;

    public AudioSource EnemyShoot01Player;
    public AudioSource EnemyShoot02Player;
    public AudioSource EnemyShoot03Player;
    public AudioSource EnemyShoot04Player;
    public AudioSource EnemyShoot05Player;

    /// <summary>
    /// Shared by PlayAmmoPickup and PlayButtonNo, each of which keeps its own rotation counter over
    /// these three sources.
    /// </summary>
    public AudioSource AmmoPickupPlayer01;
    public AudioSource AmmoPickupPlayer02;
    public AudioSource AmmoPickupPlayer03;

    public AudioSource Enemy0001HitPlayer01;
    public AudioSource Enemy0001HitPlayer02;
    public AudioSource Enemy0001HitPlayer03;
    public AudioSource Enemy0001HitPlayer04;

    /// <summary>
    /// Plays both the power-up clip and the coin clip, so one interrupts the other.
    /// </summary>
    public AudioSource PowerupPickup;
    public AudioSource Enemy03Explode;
    public AudioSource LoseShield;
    public AudioSource boostPlayer;

    public AudioClip menuClickClip;
    public AudioClip fail;
    public AudioClip tickTock;
    /// <summary>
    /// CycleMusic1 indexes music1 with currentSong, which can reach 8, so it needs at least nine
    /// entries. CycleMusic2 indexes music2 from 0 to 3, so it needs at least four.
    /// </summary>
    public AudioClip[] music1;
    public AudioClip[] music2;
    public AudioClip playerShoot;
    /// <summary>
    /// PlayAmmoPickup only ever picks index 0 or 1 of this array.
    /// </summary>
    public AudioClip[] ammoPickup;
    public AudioClip[] enemyHit0001;
    public AudioClip powerUpPickup;
    public AudioClip enemyShoot;
    public AudioClip loseShield;
    public AudioClip enemy03Explode;
    public AudioClip playerTakeOff;
    public AudioClip coinPickup;
    public AudioClip buttonNo;
    public AudioClip boost;

    
    /// <summary>
    /// Holds the last pitch chosen by PlayWhoosh, always between 0.9 and 1.1.
    /// </summary>
    private float randPitch01 = 1.0f;

    private float randPitch = 1.0f;
    private float timer = 0f;
    private float timer2 = 0f;

    /// <summary>
    /// audioEnabled gates every Play method and StopBoost. musicEnabled only decides whether music
    /// sources start.
    /// </summary>
    public bool audioEnabled;
    public bool musicEnabled;

    /// <summary>
    /// Each rotation counter holds the index of the source the next call will use and wraps to 0
    /// after the last source.
    /// </summary>
    private int nextWhooshPlayer = 0;

    private int nextEnemyShootPlayer = 0;
    private int randHitClip = 0;
    private int nextHitPlayer = 0;
    private int randAmmoClip = 0;
    private int nextAmmoPickupPlayer = 0;
    private int nextButtonNoPlayer = 0;
    /// <summary>
    /// Starts at 0 and keeps its previous value when currentShip is outside 1 to 8.
    /// </summary>
    private int currentSong = 0;

    /// <summary>
    /// Setting either flag to true makes Update call the matching CycleMusic method on the next
    /// frame. That method clears the flag, so one request plays one song.
    /// </summary>
    public static bool switchMusic2;
    public static bool switchMusic1;

    private static AudioManager instance = null;

    // Get Instance
    public static AudioManager Instance
    {
        get
        {
            return instance;
        }
    }
    

    void Start()
    {
        // Instance returns null until this line runs. If several AudioManagers start, the one
        // whose Start runs last is returned.
        instance = this;

        //check save file to see if audio or music are on or off, initialize accordingly
        if (SaveManager.audioEnabled == 1)
        {
            audioEnabled = true;
        }
        else
        {
            audioEnabled = false;
        }
        if (SaveManager.musicEnabled == 1)
        {
            musicEnabled = true;
            // Only this source starts here. The in-game sources wait for a CycleMusic call.
            if (musicPlayer != null)
            {
                musicPlayer.Play();
            }
        }
        else
        {
            musicEnabled = false;
        }

    }

    // On Audio state change, set audio state and modify SaveFile
    public void ChangeAudioState()
    {
        // Turning sound off stops each assigned effect source. Turning it back on restarts
        // nothing; the next Play call is simply heard again.
        if (audioEnabled == true)
        {
            audioEnabled = false;
            SaveManager.audioEnabled = 0;
            if (buttonPlayer != null)
            {
                buttonPlayer.Stop();
            }
            if (FailPlayer != null)
            {
                FailPlayer.Stop();
            }
            if (WhooshPlayer != null)
            {
                WhooshPlayer.Stop();
            }
            if (WhooshPlayer2 != null)
            {
                WhooshPlayer2.Stop();
            }
            if (WhooshPlayer3 != null)
            {
                WhooshPlayer3.Stop();
            }
            if (EnemyShoot01Player != null)
            {
                EnemyShoot01Player.Stop();
            }
            if (EnemyShoot02Player != null)
            {
                EnemyShoot02Player.Stop();
            }
            if (EnemyShoot03Player != null)
            {
                EnemyShoot03Player.Stop();
            }
            if (EnemyShoot04Player != null)
            {
                EnemyShoot04Player.Stop();
            }
            if (EnemyShoot05Player != null)
            {
                EnemyShoot05Player.Stop();
            }
            if (AmmoPickupPlayer01 != null)
            {
                AmmoPickupPlayer01.Stop();
            }
            if (AmmoPickupPlayer02 != null)
            {
                AmmoPickupPlayer02.Stop();
            }
            if (AmmoPickupPlayer03 != null)
            {
                AmmoPickupPlayer03.Stop();
            }
            if (Enemy0001HitPlayer01 != null)
            {
                Enemy0001HitPlayer01.Stop();
            }
            if (Enemy0001HitPlayer02 != null)
            {
                Enemy0001HitPlayer02.Stop();
            }
            if (Enemy0001HitPlayer03 != null)
            {
                Enemy0001HitPlayer03.Stop();
            }
            if (Enemy0001HitPlayer04 != null)
            {
                Enemy0001HitPlayer04.Stop();
            }
            if (PowerupPickup != null)
            {
                PowerupPickup.Stop();
            }
            if (Enemy03Explode != null)
            {
                Enemy03Explode.Stop();
            }
            if (LoseShield != null)
            {
                LoseShield.Stop();
            }
            if (boostPlayer != null)
            {
                boostPlayer.Stop();
            }
        }
        else
        {
            audioEnabled = true;
            SaveManager.audioEnabled = 1;
        }
        // Runs after either branch, so the toggle persists.
        SaveManager.SaveData();
    }

    // On music state change, set audio state and modify SaveFile
    public void ChangeMusicState()
    {
        if (musicEnabled == true)
        {
            musicEnabled = false;
            SaveManager.musicEnabled = 0;
            if (musicPlayer != null)
            {
                musicPlayer.Stop();
            }
            if (GameMusicPlayer != null)
            {
                GameMusicPlayer.Stop();
            }
            if (GameMusicPlayer2 != null)
            {
                GameMusicPlayer2.Stop();
            }
        }
        else
        {
            // Turning music back on restarts only GameMusicPlayer2's current clip. musicPlayer and
            // GameMusicPlayer stay silent until something plays them again, such as CycleMusic1.
            musicEnabled = true;
            SaveManager.musicEnabled = 1;
            if (GameMusicPlayer2 != null)
            {
                GameMusicPlayer2.Play();
            }
        }
        SaveManager.SaveData();

    }


    // Call sounds to player
    public void PlayAmmoPickup()
    {
        if(ammoPickup[randAmmoClip]!= null && audioEnabled == true)
        {
            // Integer Random.Range excludes its maximum, so this yields 0 or 1.
            randAmmoClip = Random.Range(0, 2);
            // Calls go to sources 01, 02, 03 and then back to 01, so up to three pickups can
            // overlap before one is cut off.
            if(nextAmmoPickupPlayer == 0)
            {
                AmmoPickupPlayer01.clip = ammoPickup[randAmmoClip];
                AmmoPickupPlayer01.Play();
                nextAmmoPickupPlayer += 1;
            }
            else if(nextAmmoPickupPlayer == 1)
            {
                AmmoPickupPlayer02.clip = ammoPickup[randAmmoClip];
                AmmoPickupPlayer02.Play();
                nextAmmoPickupPlayer += 1;
            }
            else if (nextAmmoPickupPlayer == 2)
            {
                AmmoPickupPlayer03.clip = ammoPickup[randAmmoClip];
                AmmoPickupPlayer03.Play();
                nextAmmoPickupPlayer = 0;
            }

        }
    }

    /// <summary>
    /// Borrows the ammo pickup sources with its own counter, nextButtonNoPlayer. A "no" sound
    /// can therefore cut off a pickup still playing on the same source.
    /// </summary>
    public void PlayButtonNo()
    {
        if (buttonNo != null && audioEnabled == true)
        {
            if (nextButtonNoPlayer == 0)
            {
                AmmoPickupPlayer01.clip = buttonNo;
                AmmoPickupPlayer01.Play();
                nextButtonNoPlayer += 1;
            }
            else if (nextButtonNoPlayer == 1)
            {
                AmmoPickupPlayer02.clip = buttonNo;
                AmmoPickupPlayer02.Play();
                nextButtonNoPlayer += 1;
            }
            else if (nextButtonNoPlayer == 2)
            {
                AmmoPickupPlayer03.clip = buttonNo;
                AmmoPickupPlayer03.Play();
                nextButtonNoPlayer = 0;
            }

        }
    }

    public void PlayEnemyHit0001()
    {
        if (enemyHit0001[randHitClip] != null && audioEnabled == true)
        {
            // Yields 0, 1 or 2, so only the first three hit clips are used even though there are
            // four sources.
            randHitClip = Random.Range(0, 3);
            // Four sources take turns in order 01 to 04, then the counter wraps to 0.
            if(nextHitPlayer == 0)
            {
                Enemy0001HitPlayer01.clip = enemyHit0001[randHitClip];
                Enemy0001HitPlayer01.Play();
                nextHitPlayer += 1;
            }
            else if (nextHitPlayer == 1)
            {
                Enemy0001HitPlayer02.clip = enemyHit0001[randHitClip];
                Enemy0001HitPlayer02.Play();
                nextHitPlayer += 1;
            }
            else if (nextHitPlayer == 2)
            {
                Enemy0001HitPlayer03.clip = enemyHit0001[randHitClip];
                Enemy0001HitPlayer03.Play();
                nextHitPlayer += 1;
            }
            else if (nextHitPlayer == 3)
            {
                Enemy0001HitPlayer04.clip = enemyHit0001[randHitClip];
                Enemy0001HitPlayer04.Play();
                nextHitPlayer = 0;
            }
        }
    }

    // Creates randomized sounds from one selected clip for lasers
    public void PlayWhoosh()
    {
        if (playerShoot != null && audioEnabled == true)
        {
            // Float Random.Range includes both ends. Each shot gets a pitch such as 1.04, so rapid
            // shots do not sound identical.
            randPitch01 = Random.Range(0.9f, 1.1f);

            if (nextWhooshPlayer == 0)
            {
                WhooshPlayer.clip = playerShoot;
                WhooshPlayer.pitch = randPitch01;
                WhooshPlayer.Play();
                nextWhooshPlayer += 1;
            }
            else if (nextWhooshPlayer == 1)
            {
                WhooshPlayer2.clip = playerShoot;
                WhooshPlayer2.pitch = randPitch01;
                WhooshPlayer2.Play();
                nextWhooshPlayer += 1;
            }
            else if (nextWhooshPlayer == 2)
            {
                WhooshPlayer3.clip = playerShoot;
                WhooshPlayer3.pitch = randPitch01;
                WhooshPlayer3.Play();
                nextWhooshPlayer = 0;
            }

        }
    }

    public void PlayEnemyShoot()
    {
        if (enemyShoot != null && audioEnabled == true)
        {
            // Five sources take turns, so five shots in quick succession each play in full before
            // the first source is reused.
            if (nextEnemyShootPlayer == 0)
            {
                EnemyShoot01Player.clip = enemyShoot;
                EnemyShoot01Player.Play();
                nextEnemyShootPlayer += 1;
            }
            else if (nextEnemyShootPlayer == 1)
            {
                EnemyShoot02Player.clip = enemyShoot;
                EnemyShoot02Player.Play();
                nextEnemyShootPlayer += 1;
            }
            else if (nextEnemyShootPlayer == 2)
            {
                EnemyShoot03Player.clip = enemyShoot;
                EnemyShoot03Player.Play();
                nextEnemyShootPlayer += 1;
            }
            else if (nextEnemyShootPlayer == 3)
            {
                EnemyShoot04Player.clip = enemyShoot;
                EnemyShoot04Player.Play();
                nextEnemyShootPlayer += 1;
            }
            else if (nextEnemyShootPlayer == 4)
            {
                EnemyShoot05Player.clip = enemyShoot;
                EnemyShoot05Player.Play();
                nextEnemyShootPlayer = 0;
            }
        }
    }

    public void PlayPowerupPickup()
    {
        if (powerUpPickup != null && audioEnabled == true)
        {
            PowerupPickup.clip = powerUpPickup;
            PowerupPickup.Play();
        }
    }
    
    public void PlayCoinPickup()
    {
        if (coinPickup != null && audioEnabled == true)
        {
            // Reuses the power-up source, so a coin pickup stops a power-up sound that is still
            // playing.
            PowerupPickup.clip = coinPickup;
            PowerupPickup.Play();
        }
    }

    public void PlayPlayerTakeOff()
    {
        if (playerTakeOff != null && audioEnabled == true)
        {
            // Reuses the fail source.
            FailPlayer.clip = playerTakeOff;
            FailPlayer.Play();
        }
    }

    public void PlayLoseShield()
    {
        if (loseShield != null && audioEnabled == true)
        {
            LoseShield.clip = loseShield;
            LoseShield.Play();
        }
    }
    public void PlayEnemy03Explode()
    {
        if (enemy03Explode != null && audioEnabled == true)
        {
            Enemy03Explode.clip = enemy03Explode;
            Enemy03Explode.Play();
        }
    }
    
    public void PlayMenuClick()
    {
        // The pitch is drawn even when sound is off. The 1.35 to 1.45 range raises the click above
        // its recorded pitch with slight variation.
        randPitch = Random.Range(1.35f, 1.45f);

        if (menuClickClip != null && audioEnabled == true)
        {
            buttonPlayer.clip = menuClickClip;
            buttonPlayer.pitch = randPitch;
            buttonPlayer.Play();
        }
    }

    public void PlayFail()
    {
        if (fail != null && audioEnabled == true)
        {
            FailPlayer.clip = fail;
            FailPlayer.Play();
        }
    }

    public void PlayBoost()
    {
        if (boost != null && audioEnabled == true)
        {
            boostPlayer.clip = boost;
            boostPlayer.Play();
        }
    }

    public void StopBoost()
    {
        // Stops only while sound is on. When sound was turned off, ChangeAudioState had already
        // stopped boostPlayer.
        if (boost != null && audioEnabled == true)
        {
            boostPlayer.clip = boost;
            boostPlayer.Stop();
        }
    }

    public void CycleMusic1()
    {
        // Ship numbers 1 to 8 map to the same index in music1; for example, currentShip 3 plays
        // music1[3]. Any other ship number leaves currentSong unchanged, so the previous song, at
        // first music1[0], plays again.
        if (SaveManager.currentShip == 1)
        {
            currentSong = 1;
        }
        else if (SaveManager.currentShip == 2)
        {
            currentSong = 2;
        }
        else if (SaveManager.currentShip == 3)
        {
            currentSong = 3;
        }
        else if (SaveManager.currentShip == 4)
        {
            currentSong = 4;
        }
        else if (SaveManager.currentShip == 5)
        {
            currentSong = 5;
        }
        else if (SaveManager.currentShip == 6)
        {
            currentSong = 6;
        }
        else if (SaveManager.currentShip == 7)
        {
            currentSong = 7;
        }
        else if (SaveManager.currentShip == 8)
        {
            currentSong = 8;
        }

        // The clip is swapped even while music is off, and the flag is cleared either way. A
        // request made while muted is therefore dropped, not delayed.
        GameMusicPlayer.clip = music1[currentSong];
        if (musicEnabled == true)
        {
            GameMusicPlayer.gameObject.GetComponent<AudioSource>().Play();
        }
        switchMusic1 = false;
    }

    public void CycleMusic2()
    {

        // Picks one of music2[0] to music2[3] at random, so the same song can come up twice in a
        // row.
        GameMusicPlayer2.clip = music2[Random.Range(0,4)];
        if (musicEnabled == true)
        {
            GameMusicPlayer2.gameObject.GetComponent<AudioSource>().Play();
        }
        switchMusic2 = false;
        
    }

    public void Update()
    {
        // Each timer counts up in seconds and stops growing once it passes 1.
        if (timer <= 1)
        {
            timer += Time.deltaTime;
        }
        if (timer2 <= 1)
        {
            timer2 += Time.deltaTime;
        }
        // Polled every frame, so a flag set during a frame is handled on the next Update.
        if (switchMusic1 == true)
        {
            CycleMusic1();
        }
        if (switchMusic2 == true)
        {
            CycleMusic2();
        }
    }

}
