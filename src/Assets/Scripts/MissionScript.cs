/*
 * Runs one combat mission. Start reads the saved mission index, looks up a method name in
 * AllMissionName and invokes it, and that method picks a skybox and schedules enemy spawners by
 * name with Invoke or InvokeRepeating. Spawners instantiate prefabs from Enemy near MainPlayer,
 * set up the EnemyFighterScript in each ship and call MainPlayerScr.FindEnemies. DeathCounter
 * receives kills, updates session and lifetime tallies and schedules GameFinished once a mission's
 * quota is met. GameOver, guarded to run once, turns the kills into credits, fills the end menu
 * and saves money and statistics. Update caps the live count EnemyNr for the repeating missions.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// State lives in fields that start fresh with each scene. Persistent values go through
/// CryptoPlayerPrefs and CryptoPlayerPrefsX keys. They are read in Start and written in Start,
/// DeathCounter, GameFinished and GameOver.
/// </summary>
public class MissionScript : MonoBehaviour {

	/// <summary>
	/// ReplayButton1 is hidden when the tutorial mission (index 0) starts, and ReplayButton is
	/// hidden when that mission's GameOver runs. Other missions leave both buttons as the scene set
	/// them.
	/// </summary>
	public GameObject ReplayButton;
	public GameObject ReplayButton1;
	/// <summary>
	/// Set in Start by a name lookup rather than through the inspector. The spawners use its
	/// transform as the origin for every spawn position they compute.
	/// </summary>
	private GameObject MainPlayer;
	/// <summary>
	/// Prefabs indexed by enemy kind: 0 shuttle, 1 fighter, 2 light cruiser, 3 heavy cruiser, 4
	/// battleship. These match the EnemyType each spawner writes and the type codes DeathCounter
	/// tests. Index 4 is used, so the array needs at least five entries.
	/// </summary>
	public GameObject[] Enemy;
	public GameObject MainCamera;
	/// <summary>
	/// Mission methods use indices 0 to 4, so at least five materials are needed. Earth missions
	/// use 0 or 4, Mars 1, Jupiter and the tutorial 2, and the final strike 3.
	/// </summary>
	public Material[] skybox;
	/// <summary>
	/// Index into AllMissionName. It is also the key for the branches in Update, DeathCounter,
	/// GameFinished and GameOver, so one number decides both the spawn schedule and the rules
	/// applied to kills.
	/// </summary>
	private int MissionChosen;
	private string[] AllMissionName;
	private MainPlayerScript MainPlayerScr;
	private float MoneyEarned;
	/// <summary>
	/// Session kill counts, starting at zero with the scene. DeathCounter compares them with exact
	/// quotas, and GameOver multiplies them by per-mission prices.
	/// </summary>
	public int ShuttleDestroyed;
	public int FighterDestroyed;
	private int LCruiserDestroyed;
	private int HCruiserDestroyed;
	private int BattleShipDestroyed;
	private int TotalDestroyed;
	/// <summary>
	/// Raised when DeathCounter receives type code 5 rather than a destroyed ship. Only the mission
	/// 6 rules read it.
	/// </summary>
	private int BomberThrough;
	/// <summary>
	/// Six lines shown by Info1 to Info6 in order. Index n here is paired with
	/// InstructionsAudioClip[n], so that array needs at least six clips.
	/// </summary>
	private string[] InstructionsTextString;
	/// <summary>
	/// End-menu widgets. GameFinished swaps the Image sprite on EndMenuTitle for
	/// MissionCompletedSprite, and GameOver writes credit amounts into the three text objects
	/// through their Text components.
	/// </summary>
	public GameObject EndMenuTitle;
	public Sprite MissionCompletedSprite;
	public GameObject MissionCompleteText;
	public GameObject EnemiesDestroyedText;
	public GameObject TotalText;
	/// <summary>
	/// Tutorial presentation driven only by the Info1 to Info7 chain that FirstMission starts.
	/// </summary>
	public GameObject InstructionsPanel;
	public GameObject InstructionsText;
	public AudioSource InstructionsAudio;
	public AudioClip[] InstructionsAudioClip; 
	/// <summary>
	/// Frame-time accumulator used only while mission 1 runs, for its 300-second limit.
	/// </summary>
	private float Timer;
	/// <summary>
	/// Set by GameFinished. GameOver reads it to add the completion bonus and to choose the win or
	/// loss clip.
	/// </summary>
	private bool MissionCompleted;
	/// <summary>
	/// Unlock level read from "MissionsAvailable". GameFinished raises it by one and stores it back
	/// when a mission above it is finished.
	/// </summary>
	private int missionAvailable;
	public Rigidbody Missile;
	/// <summary>
	/// Hold the GameObject carrying the battleship's EnemyFighterScript, as stored by the
	/// battleship spawners of missions 11, 13, 14 and 15. RocketLaunch reads them.
	/// </summary>
	private GameObject Battleship1;
	private GameObject Battleship2;
	/// <summary>
	/// Become true when RocketLaunch triggers the matching battleship's missile. GameOver then
	/// withholds that battleship's bonus.
	/// </summary>
	private bool RocketForBattleShip;
	private bool RocketForBattleShip2;
	/// <summary>
	/// Running count of live enemies. Only the repeating-wave spawners raise it, while every
	/// DeathCounter call lowers it by one. EnemyNrFull is true while Update has cancelled the waves
	/// because of the cap.
	/// </summary>
	private int EnemyNr;
	private bool EnemyNrFull;
	/// <summary>
	/// Battleship bonus accumulated inside GameOver. It is added to the completion bonus shown in
	/// MissionCompleteText for missions 11, 13, 14 and 15.
	/// </summary>
	private int BattleshipMoney;
	/// <summary>
	/// Instantiated once by FinalStrike at a fixed world point.
	/// </summary>
	public GameObject MotherShipPrefab;
	public bool MotherShipDestroyed;
	/// <summary>
	/// True from Start until GameOver finishes its first run. Later GameOver calls then skip the
	/// whole body, so credits and statistics are not added twice.
	/// </summary>
	private bool GameOverOnlyOnce;
	/// <summary>
	/// Starts at zero and is raised once a minute by OverTime. Several repeating spawners add it
	/// into bullet damage at spawn time.
	/// </summary>
	private int OverTimeUpgrade;
	/// <summary>
	/// Lifetime totals loaded in Start. TimesPlayed is saved at the end of Start, and the others
	/// are saved in GameOver.
	/// </summary>
	private int TotalMoneyEarned;
	private int TimesPlayed;
	private int AllShuttleDestroyed;
	private int AllFighterDestroyed;
	private int AllLCruiserDestroyed;
	private int AllHCruiserDestroyed;
	private int AllBattleshipDestroyed;
	/// <summary>
	/// Seconds of play, raised by Clock and saved in GameOver.
	/// </summary>
	private int TimePlaying;
	/// <summary>
	/// EndGameWords plays EndGameClip[0] after a win and EndGameClip[1] otherwise. ThemeMusic only
	/// has its volume set, by Info7.
	/// </summary>
	public AudioSource EndGameWords;
	public AudioClip[] EndGameClip;
	public AudioSource ThemeMusic;
	/// <summary>
	/// Set by PauseOn and PauseOff. The repeating spawners of missions 4, 8, 12 and 16 read it; the
	/// one-shot spawners and the tutorial spawners do not.
	/// </summary>
	private bool pauseOn;

	/// <summary>
	/// Order matters here: lifetime stats and the clocks are set up first, then the player is
	/// resolved, and only then is the mission dispatched. The mission methods and spawners rely on
	/// MainPlayer and MainPlayerScr being set.
	/// </summary>
	void Start () {
		pauseOn = false;
		// Lifetime counters are read once here and kept in fields. DeathCounter changes the
		// fields, and nothing is written back until GameOver.
		TimePlaying = CryptoPlayerPrefs.GetInt ("TimePlaying");
		AllShuttleDestroyed = CryptoPlayerPrefs.GetInt ("AllShuttleDestroyed");
		AllFighterDestroyed = CryptoPlayerPrefs.GetInt ("AllFighterDestroyed");
		AllLCruiserDestroyed = CryptoPlayerPrefs.GetInt ("AllLCruiserDestroyed");
		AllHCruiserDestroyed = CryptoPlayerPrefs.GetInt ("AllHCruiserDestroyed");
		AllBattleshipDestroyed = CryptoPlayerPrefs.GetInt ("AllBattleshipDestroyed");
		TimesPlayed = CryptoPlayerPrefs.GetInt ("TimesPlayed");
		TotalMoneyEarned = CryptoPlayerPrefs.GetInt ("TotalMoneyEarned");
		// Clock first fires after one second and then repeats each second, so TimePlaying gains
		// about one per second of play. OverTime first fires at 60 s, so OverTimeUpgrade is 0 in
		// the first minute, 1 after it and 2 after two minutes.
		InvokeRepeating ("Clock", 1, 1);
		InvokeRepeating ("OverTime", 60, 60);
		// Arms GameOver for its single run in this scene. EnemyNr and EnemyNrFull start with the
		// cap released.
		GameOverOnlyOnce = true;
		EnemyNrFull = false;
		EnemyNr = 0;
		// Unlock level as saved. GameFinished compares it with MissionChosen to decide whether to
		// raise it.
		missionAvailable = CryptoPlayerPrefs.GetInt ("MissionsAvailable");
		MissionCompleted = false;
		// The player is found by the exact object name "MainPlayer". If no object has that name,
		// the GetComponent call on the next line throws.
		MainPlayer = GameObject.Find ("MainPlayer");
		MainPlayerScr = (MainPlayerScript)MainPlayer.GetComponent (typeof(MainPlayerScript));
		// Positions in this table are the mission numbers used throughout the class, and they are
		// not grouped by planet: 14 is MarsMission5 and 15 is EarthMission5. Moving an entry
		// changes which DeathCounter quota and GameOver prices apply to that mission.
		AllMissionName = new string[17];
		AllMissionName [0] = "FirstMission";
		AllMissionName [1] = "EarthMission1";
		AllMissionName [2] = "EarthMission2";
		AllMissionName [3] = "EarthMission3";
		AllMissionName [4] = "EarthMission4";
		AllMissionName [5] = "MarsMission1";
		AllMissionName [6] = "MarsMission2";
		AllMissionName [7] = "MarsMission3";
		AllMissionName [8] = "MarsMission4";
		AllMissionName [9] = "JupiterMission1";
		AllMissionName [10] = "JupiterMission2";
		AllMissionName [11] = "JupiterMission3";
		AllMissionName [12] = "JupiterMission4";
		AllMissionName [13] = "JupiterMission5";
		AllMissionName [14] = "MarsMission5";
		AllMissionName [15] = "EarthMission5";
		AllMissionName [16] = "FinalStrike";
		// The saved index must lie between 0 and 16, or the array access on the next line throws.
		// Invoke finds the method by its string name, so renaming a mission method breaks dispatch
		// without a compile error.
		MissionChosen = CryptoPlayerPrefs.GetInt ("MissionSelected");
		Invoke (AllMissionName [MissionChosen], 0);
		// Filled after the mission is dispatched. This still works because Info1, the first
		// reader, is scheduled one second later.
		InstructionsTextString = new string[6];
		InstructionsTextString [0] = "This is a tutorial on how to control your ship.";
		InstructionsTextString [1] = "White dot indicates your looking direction. Green pointer indicates your ships direction.";
		InstructionsTextString [2] = "If your ship is pointed to an enemy, you’ll start firing. The enemy will also become marked.";
		InstructionsTextString [3] = "Your Health is shown on the top left corner. Radar shows 5 nearest enemies.";
		InstructionsTextString [4] = "You can open menu by looking left and right or vice versa and then back to the middle in quick succession.";
		InstructionsTextString [5] = "Now go and destroy the enemies. Survival of the human race is in your hands.";
		// The play counter is raised and saved at scene start, before the outcome of the mission
		// is known.
		TimesPlayed += 1;
		CryptoPlayerPrefs.SetInt ("TimesPlayed", TimesPlayed);
	}

	/// <summary>
	/// Runs once a second from Start. It keeps running when Update cancels waves, because those
	/// CancelInvoke calls name specific methods. The parameterless CancelInvoke in GameFinished or
	/// GameOver stops it.
	/// </summary>
	void Clock(){
		TimePlaying += 1;
	}

	/// <summary>
	/// Raises the difficulty step once a minute. Spawners read the step when they create a ship, so
	/// ships already in the scene keep the damage they were given. Example: a tutorial fighter
	/// spawned at 2.5 minutes gets 10 + 5 × 2 = 20 damage.
	/// </summary>
	void OverTime(){
		OverTimeUpgrade += 1;
	}

	/// <summary>
	/// Makes two independent checks per frame: a time limit for mission 1 and the live-enemy cap
	/// for the repeating missions.
	/// </summary>
	void Update () {

		// Mission 1 ends through EndMenu once 300 seconds of Time.deltaTime have built up.
		// deltaTime is scaled time, so a zero time scale stops this timer.
		if (MissionChosen == 1) {
			Timer += Time.deltaTime;
			if (Timer >= 300) {
				MainPlayerScr.EndMenu ();
			}
		}


		// When EnemyNr reaches 25, the named repeating waves of all five endless missions are
		// cancelled together, whichever mission is running. Cancelling a name that is not
		// scheduled has no effect. EnemyNrFull keeps this block from running again until the
		// restart below. Example: 24 live plus a three-ship wave makes 27, and the waves stop.
		if (EnemyNr >= 25 && EnemyNrFull == false) {
			CancelInvoke ("FirstMissionFighterWave");
			CancelInvoke ("FirstMissionShuttleWave");
			CancelInvoke ("FirstMissionBattleShip");
			CancelInvoke ("EarthMission4ShuttleWave");
			CancelInvoke ("EarthMission4FighterWave");
			CancelInvoke ("EarthMission4LightCruiser");
			CancelInvoke ("MarsMission4ShuttleWave");
			CancelInvoke ("MarsMission4FighterWave");
			CancelInvoke ("MarsMission4HeavyCruiser");
			CancelInvoke ("JupiterMission4ShuttleWave");
			CancelInvoke ("JupiterMission4FighterWave");
			CancelInvoke ("JupiterMission4HeavyCruiser");
			CancelInvoke ("FinalStrikeFighterWave");
			CancelInvoke ("FinalStrikeShuttleWave");
			CancelInvoke ("FinalStrikeBattleShip");
			EnemyNrFull = true;
		}

		// The gap between 25 and 18 keeps the waves from switching on and off with each kill. The
		// restart uses this block's own delays and periods, which differ from some mission
		// methods. EarthMission4 resumes at 50 s and 100 s instead of 40 s and 80 s, MarsMission4
		// at 50 s and 100 s instead of 30 s and 50 s, and FinalStrike at 25 s instead of 45 s.
		if (EnemyNrFull == true && EnemyNr <= 18) {
			// The tutorial's fighter wave restarts one second after the count drops to 18, so new
			// ships appear almost at once.
			if (MissionChosen == 0) {
				InvokeRepeating ("FirstMissionFighterWave", 1, 30);
				InvokeRepeating ("FirstMissionShuttleWave", 10, 25);
				InvokeRepeating ("FirstMissionBattleShip", 20, 60);
			}
			if (MissionChosen == 4) {
				InvokeRepeating ("EarthMission4ShuttleWave", 1, 50);
				InvokeRepeating ("EarthMission4FighterWave", 25, 50);
				InvokeRepeating ("EarthMission4LightCruiser", 50, 100);
			}
			if (MissionChosen == 8) {
				InvokeRepeating ("MarsMission4ShuttleWave", 1, 50);
				InvokeRepeating ("MarsMission4FighterWave", 25, 50);
				InvokeRepeating ("MarsMission4HeavyCruiser", 50, 100);
			}
			if (MissionChosen == 12) {
				InvokeRepeating ("JupiterMission4ShuttleWave", 1, 25);
				InvokeRepeating ("JupiterMission4FighterWave", 15, 40);
				InvokeRepeating ("JupiterMission4HeavyCruiser", 40, 50);
			}
			if (MissionChosen == 16) {
				InvokeRepeating ("FinalStrikeFighterWave", 1, 25);
				InvokeRepeating ("FinalStrikeShuttleWave", 10, 25);
				InvokeRepeating ("FinalStrikeBattleShip", 20, 60);
			}
			// Clearing the flag re-arms the cap check above. Spawners of the scripted missions do
			// not raise EnemyNr while kills still lower it, so there it stays at or below zero and
			// neither block fires.
			EnemyNrFull = false;
		}
	}

	//MISSIONS
	void FirstMission(){
		// Tutorial mission, index 0. DeathCounter has no quota for it, so kills do not finish it,
		// and GameOver pays a flat 7000. The three waves below raise EnemyNr and are subject to
		// the cap in Update. Unlike the other repeating spawners, they do not check pauseOn.
		ReplayButton1.SetActive (false);
		RenderSettings.skybox = skybox [2];
		InvokeRepeating ("FirstMissionFighterWave", 30, 30);
		InvokeRepeating ("FirstMissionShuttleWave", 35, 25);
		InvokeRepeating ("FirstMissionBattleShip", 45, 60);
		// Info1 to Info7 chain through Invoke with delays of 1, 5, 7, 7, 7, 8 and 8 seconds. The
		// panel opens at 1 s, the text changes at 6, 13, 20, 27 and 35 s, and the panel closes at
		// 43 s. By then the first fighter wave (30 s) and shuttle wave (35 s) are already in play.
		Invoke ("Info1",1f);
	}

	/// <summary>
	/// Pausing is turned off for the length of the tutorial, and Info7 turns it back on. The text
	/// index and clip index move together in every step.
	/// </summary>
	void Info1(){
		MainPlayerScr.CanPause = false;
		InstructionsPanel.SetActive (true);
		InstructionsText.GetComponent<Text> ().text = InstructionsTextString [0];
		InstructionsAudio.clip = InstructionsAudioClip [0];
		InstructionsAudio.Play ();
		Invoke ("Info2", 5f);
	}

	/// <summary>
	/// Playing the new clip restarts InstructionsAudio, so the 7-second delay before Info3 limits
	/// how much of this clip is heard.
	/// </summary>
	void Info2(){
		InstructionsText.GetComponent<Text> ().text = InstructionsTextString [1];
		InstructionsAudio.clip = InstructionsAudioClip [1];
		InstructionsAudio.Play ();
		Invoke ("Info3", 7f);
	}

	/// <summary>
	/// Third line, shown 13 s after the mission starts. Each step schedules the next, so removing
	/// one step ends the chain there and the panel stays open.
	/// </summary>
	void Info3(){
		InstructionsText.GetComponent<Text> ().text = InstructionsTextString [2];
		InstructionsAudio.clip = InstructionsAudioClip [2];
		InstructionsAudio.Play ();
		Invoke ("Info4", 7f);
	}

	/// <summary>
	/// Fourth line, shown at 20 s. It is followed 7 s later by Info5.
	/// </summary>
	void Info4(){
		InstructionsText.GetComponent<Text> ().text = InstructionsTextString [3];
		InstructionsAudio.clip = InstructionsAudioClip [3];
		InstructionsAudio.Play ();
		Invoke ("Info5", 7f);
	}

	/// <summary>
	/// Fifth line, at 27 s. The delay to the next step is 8 s instead of 7, giving this longer line
	/// more time.
	/// </summary>
	void Info5(){
		InstructionsText.GetComponent<Text> ().text = InstructionsTextString [4];
		InstructionsAudio.clip = InstructionsAudioClip [4];
		InstructionsAudio.Play ();
		Invoke ("Info6", 8f);
	}

	/// <summary>
	/// Last line, at 35 s. It stays on screen for 8 s until Info7 closes the panel.
	/// </summary>
	void Info6(){
		InstructionsText.GetComponent<Text> ().text = InstructionsTextString [5];
		InstructionsAudio.clip = InstructionsAudioClip [5];
		InstructionsAudio.Play ();
		Invoke ("Info7", 8f);
	}

	/// <summary>
	/// Ends the tutorial: hides the panel, allows pausing again and sets the theme volume. The
	/// volume comes from plain PlayerPrefs key "AmbientVol", not from CryptoPlayerPrefs.
	/// PlayerPrefs.GetFloat returns 0 for a missing key, which would leave the theme silent.
	/// </summary>
	void Info7(){
		InstructionsPanel.SetActive (false);
		MainPlayerScr.CanPause = true;
		ThemeMusic.volume = PlayerPrefs.GetFloat ("AmbientVol");
	}

	/// <summary>
	/// Spawns three fighters in a fixed formation relative to the player's own axes. TransformPoint
	/// turns the local offsets into world space, so the wave appears 650 to 750 units ahead of
	/// where the player faces. One random value shifts x and y of all three ships by the same
	/// amount, moving the whole formation diagonally without changing its shape.
	/// </summary>
	void FirstMissionFighterWave(){
		// With int arguments Random.Range returns an integer from -100 to 99 inclusive, which is
		// then stored as a float.
		float randomX1 = Random.Range (-100, 100);
		GameObject EnemyFighter1 = Instantiate (Enemy [1], MainPlayer.transform.TransformPoint (50f+randomX1, 20f+randomX1, 700), Quaternion.identity);
		EnemyFighterScript EnemyFighter1Scr = (EnemyFighterScript)EnemyFighter1.GetComponentInChildren (typeof(EnemyFighterScript));
		EnemyFighter1Scr.EnemyType = 1;
		// Damage grows by 5 per elapsed minute: 10 at the start and 25 after three OverTime ticks.
		EnemyFighter1Scr.BulletDamage = 10 + 5 * OverTimeUpgrade;
		EnemyFighter1Scr.BulletFR = 0.5f;
		EnemyFighter1Scr.BulletSpeed = 250f;
		EnemyFighter1Scr.EnemyFighterSpeed = 16f;
		EnemyFighter1Scr.EnemyFighterMobility = 0.028f;
		// MaxHealth must be assigned before HealthCurrent copies it below. The current speed and
		// mobility likewise start as copies of the base values set just above.
		EnemyFighter1Scr.MaxHealth = 100;
		EnemyFighter1Scr.EnemyFighterCurrentSpeed = EnemyFighter1Scr.EnemyFighterSpeed;
		EnemyFighter1Scr.EnemyFighterCurrentMobility = EnemyFighter1Scr.EnemyFighterMobility;
		EnemyFighter1Scr.HealthCurrent = EnemyFighter1Scr.MaxHealth;
		EnemyFighter1Scr.ShieldHP = 10;
		GameObject EnemyFighter2 = Instantiate (Enemy [1], MainPlayer.transform.TransformPoint (-50f+randomX1, 20f+randomX1, 650), Quaternion.identity);
		EnemyFighterScript EnemyFighter2Scr = (EnemyFighterScript)EnemyFighter2.GetComponentInChildren (typeof(EnemyFighterScript));
		EnemyFighter2Scr.EnemyType = 1;
		EnemyFighter2Scr.BulletDamage = 10 + 5 * OverTimeUpgrade;
		EnemyFighter2Scr.BulletFR = 0.5f;
		EnemyFighter2Scr.BulletSpeed = 250f;
		EnemyFighter2Scr.EnemyFighterSpeed = 16f;
		EnemyFighter2Scr.EnemyFighterMobility = 0.028f;
		EnemyFighter2Scr.MaxHealth = 100;
		EnemyFighter2Scr.EnemyFighterCurrentSpeed = EnemyFighter2Scr.EnemyFighterSpeed;
		EnemyFighter2Scr.EnemyFighterCurrentMobility = EnemyFighter2Scr.EnemyFighterMobility;
		EnemyFighter2Scr.HealthCurrent = EnemyFighter2Scr.MaxHealth;
		EnemyFighter2Scr.ShieldHP = 10;
		GameObject EnemyFighter3 = Instantiate (Enemy [1], MainPlayer.transform.TransformPoint (+randomX1, -20f+randomX1, 750), Quaternion.identity);
		EnemyFighterScript EnemyFighter3Scr = (EnemyFighterScript)EnemyFighter3.GetComponentInChildren (typeof(EnemyFighterScript));
		EnemyFighter3Scr.EnemyType = 1;
		EnemyFighter3Scr.BulletDamage = 10 + 5 * OverTimeUpgrade;
		EnemyFighter3Scr.BulletFR = 0.5f;
		EnemyFighter3Scr.BulletSpeed = 250f;
		EnemyFighter3Scr.EnemyFighterSpeed = 16f;
		EnemyFighter3Scr.EnemyFighterMobility = 0.028f;
		EnemyFighter3Scr.ShieldHP = 10;
		EnemyFighter3Scr.MaxHealth = 100;
		EnemyFighter3Scr.EnemyFighterCurrentSpeed = EnemyFighter3Scr.EnemyFighterSpeed;
		EnemyFighter3Scr.EnemyFighterCurrentMobility = EnemyFighter3Scr.EnemyFighterMobility;
		EnemyFighter3Scr.HealthCurrent = EnemyFighter3Scr.MaxHealth;
		// Called once after the whole wave exists, so a single call covers all three new ships.
		MainPlayerScr.FindEnemies ();
		// These three count toward the cap of 25 in Update. DeathCounter takes one off per kill.
		EnemyNr += 3;
	}

	/// <summary>
	/// Same three spawn points as the fighter wave but with the shuttle prefab. The shuttles are
	/// weaker (50 health) but faster (20) and more agile (0.03), with damage 5 plus 5 per minute.
	/// No ShieldHP is set, so shuttles keep the prefab's value.
	/// </summary>
	void FirstMissionShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject EnemyShuttle1 = Instantiate (Enemy [0], MainPlayer.transform.TransformPoint (50f+randomX1, 20f+randomX1, 700), Quaternion.identity);
		EnemyFighterScript EnemyShuttle1Scr = (EnemyFighterScript)EnemyShuttle1.GetComponentInChildren (typeof(EnemyFighterScript));
		EnemyShuttle1Scr.EnemyType = 0;
		EnemyShuttle1Scr.BulletDamage = 5 + 5 * OverTimeUpgrade;
		EnemyShuttle1Scr.BulletFR = 0.4f;
		EnemyShuttle1Scr.BulletSpeed = 250f;
		EnemyShuttle1Scr.EnemyFighterSpeed = 20f;
		EnemyShuttle1Scr.EnemyFighterMobility = 0.03f;
		EnemyShuttle1Scr.MaxHealth = 50;
		EnemyShuttle1Scr.EnemyFighterCurrentSpeed = EnemyShuttle1Scr.EnemyFighterSpeed;
		EnemyShuttle1Scr.EnemyFighterCurrentMobility = EnemyShuttle1Scr.EnemyFighterMobility;
		EnemyShuttle1Scr.HealthCurrent = EnemyShuttle1Scr.MaxHealth;
		GameObject EnemyShuttle2 = Instantiate (Enemy [0], MainPlayer.transform.TransformPoint (-50f+randomX1, 20f+randomX1, 650), Quaternion.identity);
		EnemyFighterScript EnemyShuttle2Scr = (EnemyFighterScript)EnemyShuttle2.GetComponentInChildren (typeof(EnemyFighterScript));
		EnemyShuttle2Scr.EnemyType = 0;
		EnemyShuttle2Scr.BulletDamage = 5 + 5 * OverTimeUpgrade;
		EnemyShuttle2Scr.BulletFR = 0.4f;
		EnemyShuttle2Scr.BulletSpeed = 250f;
		EnemyShuttle2Scr.EnemyFighterSpeed = 20f;
		EnemyShuttle2Scr.EnemyFighterMobility = 0.03f;
		EnemyShuttle2Scr.MaxHealth = 50;
		EnemyShuttle2Scr.EnemyFighterCurrentSpeed = EnemyShuttle2Scr.EnemyFighterSpeed;
		EnemyShuttle2Scr.EnemyFighterCurrentMobility = EnemyShuttle2Scr.EnemyFighterMobility;
		EnemyShuttle2Scr.HealthCurrent = EnemyShuttle2Scr.MaxHealth;
		GameObject EnemyShuttle3 = Instantiate (Enemy [0], MainPlayer.transform.TransformPoint (+randomX1, -20f+randomX1, 750), Quaternion.identity);
		EnemyFighterScript EnemyShuttle3Scr = (EnemyFighterScript)EnemyShuttle3.GetComponentInChildren (typeof(EnemyFighterScript));
		EnemyShuttle3Scr.EnemyType = 0;
		EnemyShuttle3Scr.BulletDamage = 5 + 5 * OverTimeUpgrade;
		EnemyShuttle3Scr.BulletFR = 0.4f;
		EnemyShuttle3Scr.BulletSpeed = 250f;
		EnemyShuttle3Scr.EnemyFighterSpeed = 20f;
		EnemyShuttle3Scr.EnemyFighterMobility = 0.03f;
		EnemyShuttle3Scr.MaxHealth = 50;
		EnemyShuttle3Scr.EnemyFighterCurrentSpeed = EnemyShuttle3Scr.EnemyFighterSpeed;
		EnemyShuttle3Scr.EnemyFighterCurrentMobility = EnemyShuttle3Scr.EnemyFighterMobility;
		EnemyShuttle3Scr.HealthCurrent = EnemyShuttle3Scr.MaxHealth;
		MainPlayerScr.FindEnemies ();
		EnemyNr += 3;
	}

	/// <summary>
	/// A single battleship at a fixed local offset with no random shift. Its damage grows faster
	/// than the small ships': 50 + 20 per minute, so 110 after three minutes. It is not stored in
	/// Battleship1.
	/// </summary>
	void FirstMissionBattleShip(){
		GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 20f, 700), Quaternion.identity);
		EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
		BattleShipScr.EnemyType = 4;
		BattleShipScr.BulletDamage = 50 + 20 * OverTimeUpgrade;
		BattleShipScr.BulletFR = 1f;
		BattleShipScr.BulletSpeed = 250f;
		BattleShipScr.EnemyFighterSpeed = 12f;
		BattleShipScr.EnemyFighterMobility = 0.02f;
		BattleShipScr.ShieldHP = 80;
		BattleShipScr.MaxHealth = 1500;
		BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
		BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
		BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
		EnemyNr += 1;
	}

	//EarthMissions
	void EarthMission1(){
		// Mission 1 has four one-shot waves of two shuttles at 1, 15, 30 and 45 s, eight shuttles
		// in total. That equals the ShuttleDestroyed == 8 quota in DeathCounter. Update also ends
		// this mission after 300 s.
		RenderSettings.skybox = skybox [0];
		Invoke ("EarthMission1ShuttleWave", 1f);
		Invoke ("EarthMission1ShuttleWave", 15f);
		Invoke ("EarthMission1ShuttleWave", 30f);
		Invoke ("EarthMission1ShuttleWave", 45f);
	}

	/// <summary>
	/// Positions are world-axis offsets added to the player's position, so this wave spawns along
	/// world +z wherever the player faces. It does not check pauseOn or change EnemyNr.
	/// </summary>
	void EarthMission1ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject EarthShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript EarthShuttleLeftScr = (EnemyFighterScript)EarthShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthShuttleLeftScr.EnemyType = 0;
		// Fixed damage 1 with no OverTimeUpgrade term, so this mission does not get harder over
		// time.
		EarthShuttleLeftScr.BulletDamage = 1;
		EarthShuttleLeftScr.BulletFR = 1f;
		EarthShuttleLeftScr.BulletSpeed = 250f;
		EarthShuttleLeftScr.EnemyFighterSpeed = 9f;
		EarthShuttleLeftScr.EnemyFighterMobility = 0.015f;
		EarthShuttleLeftScr.MaxHealth = 20;
		EarthShuttleLeftScr.EnemyFighterCurrentSpeed = EarthShuttleLeftScr.EnemyFighterSpeed;
		EarthShuttleLeftScr.EnemyFighterCurrentMobility = EarthShuttleLeftScr.EnemyFighterMobility;
		EarthShuttleLeftScr.HealthCurrent = EarthShuttleLeftScr.MaxHealth;
		GameObject EarthShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 450), Quaternion.identity);
		EnemyFighterScript EarthShuttleRightScr = (EnemyFighterScript)EarthShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthShuttleRightScr.EnemyType = 0;
		EarthShuttleRightScr.BulletDamage = 1;
		EarthShuttleRightScr.BulletFR = 1f;
		EarthShuttleRightScr.BulletSpeed = 250f;
		EarthShuttleRightScr.EnemyFighterSpeed = 9f;
		EarthShuttleRightScr.EnemyFighterMobility = 0.015f;
		EarthShuttleRightScr.MaxHealth = 20;
		EarthShuttleRightScr.EnemyFighterCurrentSpeed = EarthShuttleRightScr.EnemyFighterSpeed;
		EarthShuttleRightScr.EnemyFighterCurrentMobility = EarthShuttleRightScr.EnemyFighterMobility;
		EarthShuttleRightScr.HealthCurrent = EarthShuttleRightScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Three two-fighter waves at 1, 20 and 40 s give six fighters, the FighterDestroyed == 6 quota
	/// for mission 2.
	/// </summary>
	void EarthMission2(){
		RenderSettings.skybox = skybox [0];
		Invoke ("EarthMission2FighterWave", 1f);
		Invoke ("EarthMission2FighterWave", 20f);
		Invoke ("EarthMission2FighterWave", 40f);
	}

	/// <summary>
	/// ShieldHP is set to 0 explicitly, replacing any prefab value. These fighters have 30 health
	/// and speed 8.5, making them the weakest fighters in the file.
	/// </summary>
	void EarthMission2FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject EarthFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript EarthFighterLeftScr = (EnemyFighterScript)EarthFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthFighterLeftScr.EnemyType = 1;
		EarthFighterLeftScr.BulletDamage = 1;
		EarthFighterLeftScr.BulletFR = 1f;
		EarthFighterLeftScr.BulletSpeed = 250f;
		EarthFighterLeftScr.EnemyFighterSpeed = 8.5f;
		EarthFighterLeftScr.EnemyFighterMobility = 0.01f;
		EarthFighterLeftScr.MaxHealth = 30;
		EarthFighterLeftScr.EnemyFighterCurrentSpeed = EarthFighterLeftScr.EnemyFighterSpeed;
		EarthFighterLeftScr.EnemyFighterCurrentMobility = EarthFighterLeftScr.EnemyFighterMobility;
		EarthFighterLeftScr.HealthCurrent = EarthFighterLeftScr.MaxHealth;
		EarthFighterLeftScr.ShieldHP = 0;
		GameObject EarthFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript EarthFighterRightScr = (EnemyFighterScript)EarthFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthFighterRightScr.EnemyType = 1;
		EarthFighterRightScr.BulletDamage = 1;
		EarthFighterRightScr.BulletFR = 1f;
		EarthFighterRightScr.BulletSpeed = 250f;
		EarthFighterRightScr.EnemyFighterSpeed = 8.5f;
		EarthFighterRightScr.EnemyFighterMobility = 0.01f;
		EarthFighterRightScr.MaxHealth = 30;
		EarthFighterRightScr.EnemyFighterCurrentSpeed = EarthFighterRightScr.EnemyFighterSpeed;
		EarthFighterRightScr.EnemyFighterCurrentMobility = EarthFighterRightScr.EnemyFighterMobility;
		EarthFighterRightScr.HealthCurrent = EarthFighterRightScr.MaxHealth;
		EarthFighterRightScr.ShieldHP = 0;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 3: fighter waves at 1 and 15 s (four fighters) and one light cruiser at 2 s.
	/// DeathCounter completes it at exactly four fighters and one cruiser.
	/// </summary>
	void EarthMission3(){
		RenderSettings.skybox = skybox [0];
		Invoke ("EarthMission3FighterWave", 1f);
		Invoke ("EarthMission3LightCruiser", 2f);
		Invoke ("EarthMission3FighterWave", 15f);
	}

	/// <summary>
	/// Same stats and offsets as EarthMission2FighterWave. The two are separate methods, so
	/// changing one leaves the other as it is.
	/// </summary>
	void EarthMission3FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject EarthFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript EarthFighterLeftScr = (EnemyFighterScript)EarthFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthFighterLeftScr.EnemyType = 1;
		EarthFighterLeftScr.BulletDamage = 1;
		EarthFighterLeftScr.BulletFR = 1f;
		EarthFighterLeftScr.BulletSpeed = 250f;
		EarthFighterLeftScr.EnemyFighterSpeed = 8.5f;
		EarthFighterLeftScr.EnemyFighterMobility = 0.01f;
		EarthFighterLeftScr.MaxHealth = 30;
		EarthFighterLeftScr.EnemyFighterCurrentSpeed = EarthFighterLeftScr.EnemyFighterSpeed;
		EarthFighterLeftScr.EnemyFighterCurrentMobility = EarthFighterLeftScr.EnemyFighterMobility;
		EarthFighterLeftScr.HealthCurrent = EarthFighterLeftScr.MaxHealth;
		EarthFighterLeftScr.ShieldHP = 0;
		GameObject EarthFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript EarthFighterRightScr = (EnemyFighterScript)EarthFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthFighterRightScr.EnemyType = 1;
		EarthFighterRightScr.BulletDamage = 1;
		EarthFighterRightScr.BulletFR = 1f;
		EarthFighterRightScr.BulletSpeed = 250f;
		EarthFighterRightScr.EnemyFighterSpeed = 8.5f;
		EarthFighterRightScr.EnemyFighterMobility = 0.01f;
		EarthFighterRightScr.MaxHealth = 30;
		EarthFighterRightScr.EnemyFighterCurrentSpeed = EarthFighterRightScr.EnemyFighterSpeed;
		EarthFighterRightScr.EnemyFighterCurrentMobility = EarthFighterRightScr.EnemyFighterMobility;
		EarthFighterRightScr.HealthCurrent = EarthFighterRightScr.MaxHealth;
		EarthFighterRightScr.ShieldHP = 0;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// The cruiser spawns 100 up and 550 ahead along world axes with no random offset. It has
	/// shield 20 and health 100; GameOver values it at 400 in mission 3.
	/// </summary>
	void EarthMission3LightCruiser(){
		GameObject EarthCruiser = Instantiate (Enemy [2], MainPlayer.transform.position + new Vector3 (0, 100, 550), Quaternion.identity);
		EnemyFighterScript EarthLightCruiserScr = (EnemyFighterScript)EarthCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthLightCruiserScr.EnemyType = 2;
		EarthLightCruiserScr.BulletDamage = 5;
		EarthLightCruiserScr.BulletFR = 1f;
		EarthLightCruiserScr.BulletSpeed = 250f;
		EarthLightCruiserScr.EnemyFighterSpeed = 8f;
		EarthLightCruiserScr.EnemyFighterMobility = 0.008f;
		EarthLightCruiserScr.ShieldHP = 20;
		EarthLightCruiserScr.MaxHealth = 100;
		EarthLightCruiserScr.EnemyFighterCurrentSpeed = EarthLightCruiserScr.EnemyFighterSpeed;
		EarthLightCruiserScr.EnemyFighterCurrentMobility = EarthLightCruiserScr.EnemyFighterMobility;
		EarthLightCruiserScr.HealthCurrent = EarthLightCruiserScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Endless mission 4 with skybox 4. DeathCounter has no quota for index 4, GameFinished does
	/// not unlock for it and GameOver pays only for kills. Update may cancel these three schedules
	/// at the cap and restart them with 50 s and 100 s periods.
	/// </summary>
	void EarthMission4(){
		RenderSettings.skybox = skybox [4];
		InvokeRepeating ("EarthMission4ShuttleWave", 1f, 40f);
		InvokeRepeating ("EarthMission4FighterWave", 25f, 40f);
		InvokeRepeating ("EarthMission4LightCruiser", 40f, 80f);
	}

	/// <summary>
	/// While paused the call spawns nothing but stays scheduled, so the next repeat still happens.
	/// Damage is 1 plus one per minute, far slower growth than the tutorial's 5 per minute.
	/// </summary>
	void EarthMission4ShuttleWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject EarthShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
			EnemyFighterScript EarthShuttleLeftScr = (EnemyFighterScript)EarthShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			EarthShuttleLeftScr.EnemyType = 0;
			EarthShuttleLeftScr.BulletDamage = 1 + OverTimeUpgrade;
			EarthShuttleLeftScr.BulletFR = 1f;
			EarthShuttleLeftScr.BulletSpeed = 250f;
			EarthShuttleLeftScr.EnemyFighterSpeed = 9f;
			EarthShuttleLeftScr.EnemyFighterMobility = 0.02f;
			EarthShuttleLeftScr.MaxHealth = 25;
			EarthShuttleLeftScr.EnemyFighterCurrentSpeed = EarthShuttleLeftScr.EnemyFighterSpeed;
			EarthShuttleLeftScr.EnemyFighterCurrentMobility = EarthShuttleLeftScr.EnemyFighterMobility;
			EarthShuttleLeftScr.HealthCurrent = EarthShuttleLeftScr.MaxHealth;
			GameObject EarthShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 450), Quaternion.identity);
			EnemyFighterScript EarthShuttleRightScr = (EnemyFighterScript)EarthShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
			EarthShuttleRightScr.EnemyType = 0;
			EarthShuttleRightScr.BulletDamage = 1 + OverTimeUpgrade;
			EarthShuttleRightScr.BulletFR = 1f;
			EarthShuttleRightScr.BulletSpeed = 250f;
			EarthShuttleRightScr.EnemyFighterSpeed = 9f;
			EarthShuttleRightScr.EnemyFighterMobility = 0.02f;
			EarthShuttleRightScr.MaxHealth = 25;
			EarthShuttleRightScr.EnemyFighterCurrentSpeed = EarthShuttleRightScr.EnemyFighterSpeed;
			EarthShuttleRightScr.EnemyFighterCurrentMobility = EarthShuttleRightScr.EnemyFighterMobility;
			EarthShuttleRightScr.HealthCurrent = EarthShuttleRightScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 2;
		}
	}

	/// <summary>
	/// Two fighters with 50 health and damage 1 plus the minute step. They add 2 to EnemyNr and are
	/// worth 1000 each in GameOver.
	/// </summary>
	void EarthMission4FighterWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject EarthFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
			EnemyFighterScript EarthFighterLeftScr = (EnemyFighterScript)EarthFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			EarthFighterLeftScr.EnemyType = 1;
			EarthFighterLeftScr.BulletDamage = 1 + OverTimeUpgrade;
			EarthFighterLeftScr.BulletFR = 1f;
			EarthFighterLeftScr.BulletSpeed = 250f;
			EarthFighterLeftScr.EnemyFighterSpeed = 8.5f;
			EarthFighterLeftScr.EnemyFighterMobility = 0.015f;
			EarthFighterLeftScr.MaxHealth = 50;
			EarthFighterLeftScr.EnemyFighterCurrentSpeed = EarthFighterLeftScr.EnemyFighterSpeed;
			EarthFighterLeftScr.EnemyFighterCurrentMobility = EarthFighterLeftScr.EnemyFighterMobility;
			EarthFighterLeftScr.HealthCurrent = EarthFighterLeftScr.MaxHealth;
			EarthFighterLeftScr.ShieldHP = 0;
			GameObject EarthFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
			EnemyFighterScript EarthFighterRightScr = (EnemyFighterScript)EarthFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
			EarthFighterRightScr.EnemyType = 1;
			EarthFighterRightScr.BulletDamage = 1 + OverTimeUpgrade;
			EarthFighterRightScr.BulletFR = 1f;
			EarthFighterRightScr.BulletSpeed = 250f;
			EarthFighterRightScr.EnemyFighterSpeed = 8.5f;
			EarthFighterRightScr.EnemyFighterMobility = 0.015f;
			EarthFighterRightScr.MaxHealth = 50;
			EarthFighterRightScr.EnemyFighterCurrentSpeed = EarthFighterRightScr.EnemyFighterSpeed;
			EarthFighterRightScr.EnemyFighterCurrentMobility = EarthFighterRightScr.EnemyFighterMobility;
			EarthFighterRightScr.HealthCurrent = EarthFighterRightScr.MaxHealth;
			EarthFighterRightScr.ShieldHP = 0;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 2;
		}
	}

	/// <summary>
	/// Placed 700 ahead, where mission 3's cruiser was 550, with health 200 and a fire-rate value
	/// of 0.8. It adds 1 to EnemyNr, and GameOver pays 1400 per light cruiser in this mission.
	/// </summary>
	void EarthMission4LightCruiser(){
		if (!pauseOn) {
			GameObject EarthCruiser = Instantiate (Enemy [2], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
			EnemyFighterScript EarthLightCruiserScr = (EnemyFighterScript)EarthCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
			EarthLightCruiserScr.EnemyType = 2;
			EarthLightCruiserScr.BulletDamage = 5 + OverTimeUpgrade;
			EarthLightCruiserScr.BulletFR = 0.8f;
			EarthLightCruiserScr.BulletSpeed = 250f;
			EarthLightCruiserScr.EnemyFighterSpeed = 8f;
			EarthLightCruiserScr.EnemyFighterMobility = 0.01f;
			EarthLightCruiserScr.ShieldHP = 20;
			EarthLightCruiserScr.MaxHealth = 200;
			EarthLightCruiserScr.EnemyFighterCurrentSpeed = EarthLightCruiserScr.EnemyFighterSpeed;
			EarthLightCruiserScr.EnemyFighterCurrentMobility = EarthLightCruiserScr.EnemyFighterMobility;
			EarthLightCruiserScr.HealthCurrent = EarthLightCruiserScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 1;
		}
	}

	/// <summary>
	/// Mission 15: twelve three-shuttle waves, 36 shuttles, in bursts starting at 5, 55, 125 and
	/// 205 s, plus battleships at 20 s and 120 s stored in Battleship1 and Battleship2.
	/// DeathCounter needs 36 shuttles and two battleships. Once the 36th shuttle dies with a
	/// battleship left, RocketLaunch is scheduled.
	/// </summary>
	void EarthMission5(){
		RenderSettings.skybox = skybox [4];
		Invoke ("EarthMission5ShuttleWave", 5f);
		Invoke ("EarthMission5ShuttleWave", 15f);
		Invoke ("EarthMission5ShuttleWave", 25f);
		Invoke ("EarthMission5ShuttleWave", 55f);
		Invoke ("EarthMission5ShuttleWave", 65f);
		Invoke ("EarthMission5ShuttleWave", 75f);
		Invoke ("EarthMission5ShuttleWave", 125f);
		Invoke ("EarthMission5ShuttleWave", 135f);
		Invoke ("EarthMission5ShuttleWave", 145f);
		Invoke ("EarthMission5ShuttleWave", 205f);
		Invoke ("EarthMission5ShuttleWave", 215f);
		Invoke ("EarthMission5ShuttleWave", 225f);
		Invoke ("EarthMission5BattleShip", 20f);
		Invoke ("EarthMission5BattleShip2", 120f);
	}

	/// <summary>
	/// Much tougher shuttles than in the earlier Earth missions: 200 health, damage 12 and speed
	/// 17. They sit 100, 100 and 70 units above the player plus the shared random offset. The right
	/// ship's mobility is 0.045, while the other two use 0.04.
	/// </summary>
	void EarthMission5ShuttleWave()
	{
		float randomX1 = Random.Range (-100, 100);
		GameObject EarthShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript EarthShuttleLeftScr = (EnemyFighterScript)EarthShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthShuttleLeftScr.EnemyType = 0;
		EarthShuttleLeftScr.BulletDamage = 12;
		EarthShuttleLeftScr.BulletFR = 0.6f;
		EarthShuttleLeftScr.BulletSpeed = 250f;
		EarthShuttleLeftScr.EnemyFighterSpeed = 17f;
		EarthShuttleLeftScr.EnemyFighterMobility = 0.04f;
		EarthShuttleLeftScr.MaxHealth = 200;
		EarthShuttleLeftScr.EnemyFighterCurrentSpeed = EarthShuttleLeftScr.EnemyFighterSpeed;
		EarthShuttleLeftScr.EnemyFighterCurrentMobility = EarthShuttleLeftScr.EnemyFighterMobility;
		EarthShuttleLeftScr.HealthCurrent = EarthShuttleLeftScr.MaxHealth;

		GameObject EarthShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript EarthShuttleRightScr = (EnemyFighterScript)EarthShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthShuttleRightScr.EnemyType = 0;
		EarthShuttleRightScr.BulletDamage = 12;
		EarthShuttleRightScr.BulletFR = 0.6f;
		EarthShuttleRightScr.BulletSpeed = 250f;
		EarthShuttleRightScr.EnemyFighterSpeed = 17f;
		EarthShuttleRightScr.EnemyFighterMobility = 0.045f;
		EarthShuttleRightScr.MaxHealth = 200;
		EarthShuttleRightScr.EnemyFighterCurrentSpeed = EarthShuttleRightScr.EnemyFighterSpeed;
		EarthShuttleRightScr.EnemyFighterCurrentMobility = EarthShuttleRightScr.EnemyFighterMobility;
		EarthShuttleRightScr.HealthCurrent = EarthShuttleRightScr.MaxHealth;

		GameObject EarthShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript EarthShuttleMidScr = (EnemyFighterScript)EarthShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		EarthShuttleMidScr.EnemyType = 0;
		EarthShuttleMidScr.BulletDamage = 12;
		EarthShuttleMidScr.BulletFR = 0.6f;
		EarthShuttleMidScr.BulletSpeed = 250f;
		EarthShuttleMidScr.EnemyFighterSpeed = 17f;
		EarthShuttleMidScr.EnemyFighterMobility = 0.04f;
		EarthShuttleMidScr.MaxHealth = 200;
		EarthShuttleMidScr.EnemyFighterCurrentSpeed = EarthShuttleMidScr.EnemyFighterSpeed;
		EarthShuttleMidScr.EnemyFighterCurrentMobility = EarthShuttleMidScr.EnemyFighterMobility;
		EarthShuttleMidScr.HealthCurrent = EarthShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Uses TransformPoint, so the offset of 200 up and 700 ahead follows the player's orientation,
	/// unlike this mission's shuttles. It stores the GameObject that holds EnemyFighterScript,
	/// which may be a child of the instantiated root, so RocketLaunch can reach that script
	/// directly.
	/// </summary>
	void EarthMission5BattleShip(){
		GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 200f, 700), Quaternion.identity);
		EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
		BattleShipScr.EnemyType = 4;
		BattleShipScr.BulletDamage = 35f;
		BattleShipScr.BulletFR = 0.8f;
		BattleShipScr.BulletSpeed = 250f;
		BattleShipScr.EnemyFighterSpeed = 13f;
		BattleShipScr.EnemyFighterMobility = 0.02f;
		BattleShipScr.ShieldHP = 80f;
		BattleShipScr.MaxHealth = 1800;
		BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
		BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
		BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
		Battleship1 = BattleShipScr.gameObject;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Same as the first battleship but stored in Battleship2. It is the only writer of that field
	/// here, so RocketForBattleShip2 can be set only in mission 15.
	/// </summary>
	void EarthMission5BattleShip2(){
		GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 200f, 700), Quaternion.identity);
		EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
		BattleShipScr.EnemyType = 4;
		BattleShipScr.BulletDamage = 35f;
		BattleShipScr.BulletFR = 0.8f;
		BattleShipScr.BulletSpeed = 250f;
		BattleShipScr.EnemyFighterSpeed = 13f;
		BattleShipScr.EnemyFighterMobility = 0.02f;
		BattleShipScr.ShieldHP = 80f;
		BattleShipScr.MaxHealth = 1800;
		BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
		BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
		BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
		Battleship2 = BattleShipScr.gameObject;
		MainPlayerScr.FindEnemies ();
	}

	// Mars Missions

	void MarsMission1(){
		// Mission 5: fighter waves of three at 1, 20, 50 and 80 s (12 fighters) and light cruisers
		// at 5, 60 and 100 s (3 cruisers), matching the 12-and-3 quota. The Invoke calls are
		// listed out of time order, which has no effect because each has its own delay.
		RenderSettings.skybox = skybox [1];
		Invoke ("MarsMission1FighterWave", 1f);
		Invoke ("MarsMission1LightCruiser", 5f);
		Invoke ("MarsMission1FighterWave", 20f);
		Invoke ("MarsMission1LightCruiser", 60f);
		Invoke ("MarsMission1FighterWave", 50f);
		Invoke ("MarsMission1FighterWave", 80f);
		Invoke ("MarsMission1LightCruiser", 100f);
	}


	/// <summary>
	/// Three fighters: left and right at 500 and 550 ahead, and a middle one 30 below. They have 40
	/// health, shield 3 and damage 1, and GameOver pays 500 for each in mission 5.
	/// </summary>
	void MarsMission1FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject MarsFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript MarsFighterLeftScr = (EnemyFighterScript)MarsFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterLeftScr.EnemyType = 1;
		MarsFighterLeftScr.BulletDamage = 1f;
		MarsFighterLeftScr.BulletFR = 0.8f;
		MarsFighterLeftScr.BulletSpeed = 250f;
		MarsFighterLeftScr.EnemyFighterSpeed = 11f;
		MarsFighterLeftScr.EnemyFighterMobility = 0.02f;
		MarsFighterLeftScr.MaxHealth = 40;
		MarsFighterLeftScr.EnemyFighterCurrentSpeed = MarsFighterLeftScr.EnemyFighterSpeed;
		MarsFighterLeftScr.EnemyFighterCurrentMobility = MarsFighterLeftScr.EnemyFighterMobility;
		MarsFighterLeftScr.HealthCurrent = MarsFighterLeftScr.MaxHealth;
		MarsFighterLeftScr.ShieldHP = 3;
		GameObject MarsFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsFighterRightScr = (EnemyFighterScript)MarsFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterRightScr.EnemyType = 1;
		MarsFighterRightScr.BulletDamage = 1f;
		MarsFighterRightScr.BulletFR = 0.8f;
		MarsFighterRightScr.BulletSpeed = 250f;
		MarsFighterRightScr.EnemyFighterSpeed = 11f;
		MarsFighterRightScr.EnemyFighterMobility = 0.02f;
		MarsFighterRightScr.MaxHealth = 40;
		MarsFighterRightScr.EnemyFighterCurrentSpeed = MarsFighterRightScr.EnemyFighterSpeed;
		MarsFighterRightScr.EnemyFighterCurrentMobility = MarsFighterRightScr.EnemyFighterMobility;
		MarsFighterRightScr.HealthCurrent = MarsFighterRightScr.MaxHealth;
		MarsFighterRightScr.ShieldHP = 3;
		GameObject MarsFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsFighterMidScr = (EnemyFighterScript)MarsFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterMidScr.EnemyType = 1;
		MarsFighterMidScr.BulletDamage = 1f;
		MarsFighterMidScr.BulletFR = 0.8f;
		MarsFighterMidScr.BulletSpeed = 250f;
		MarsFighterMidScr.EnemyFighterSpeed = 11f;
		MarsFighterMidScr.EnemyFighterMobility = 0.02f;
		MarsFighterMidScr.MaxHealth = 40;
		MarsFighterMidScr.EnemyFighterCurrentSpeed = MarsFighterMidScr.EnemyFighterSpeed;
		MarsFighterMidScr.EnemyFighterCurrentMobility = MarsFighterMidScr.EnemyFighterMobility;
		MarsFighterMidScr.HealthCurrent = MarsFighterMidScr.MaxHealth;
		MarsFighterMidScr.ShieldHP = 3;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Light cruiser 700 ahead and 100 up along world axes, with shield 20, health 200 and damage
	/// 8. Three are scheduled, worth 1000 each in mission 5.
	/// </summary>
	void MarsMission1LightCruiser(){
		GameObject MarsCruiser = Instantiate (Enemy [2], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
		EnemyFighterScript MarsLightCruiserScr = (EnemyFighterScript)MarsCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsLightCruiserScr.EnemyType = 2;
		MarsLightCruiserScr.BulletDamage = 8;
		MarsLightCruiserScr.BulletFR = 1f;
		MarsLightCruiserScr.BulletSpeed = 250f;
		MarsLightCruiserScr.EnemyFighterSpeed = 8f;
		MarsLightCruiserScr.EnemyFighterMobility = 0.015f;
		MarsLightCruiserScr.ShieldHP = 20;
		MarsLightCruiserScr.MaxHealth = 200;
		MarsLightCruiserScr.EnemyFighterCurrentSpeed = MarsLightCruiserScr.EnemyFighterSpeed;
		MarsLightCruiserScr.EnemyFighterCurrentMobility = MarsLightCruiserScr.EnemyFighterMobility;
		MarsLightCruiserScr.HealthCurrent = MarsLightCruiserScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 6: six waves 15 s apart from 1 to 75 s give 18 suicide shuttles. The mission is won
	/// when at least 15 are shot, at most 3 get through, and the two counts add up to 18. A fourth
	/// shuttle getting through ends it at once through EndMenu.
	/// </summary>
	void MarsMission2(){
		RenderSettings.skybox = skybox [1];
		Invoke ("MarsMission2ShuttleWave", 1f);
		Invoke ("MarsMission2ShuttleWave", 15f);
		Invoke ("MarsMission2ShuttleWave", 30f);
		Invoke ("MarsMission2ShuttleWave", 45f);
		Invoke ("MarsMission2ShuttleWave", 60f);
		Invoke ("MarsMission2ShuttleWave", 75f);
	}

	/// <summary>
	/// All three ships get SuicideBomber set. In DeathCounter, type code 5 raises BomberThrough,
	/// and the mission 6 rules compare that count with ShuttleDestroyed. With 15 health they die
	/// quickly once hit.
	/// </summary>
	void MarsMission2ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject MarsShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript MarsShuttleLeftScr = (EnemyFighterScript)MarsShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleLeftScr.EnemyType = 0;
		MarsShuttleLeftScr.SuicideBomber = true;
		MarsShuttleLeftScr.BulletDamage = 1;
		MarsShuttleLeftScr.BulletFR = 1f;
		MarsShuttleLeftScr.BulletSpeed = 250f;
		MarsShuttleLeftScr.EnemyFighterSpeed = 11f;
		MarsShuttleLeftScr.EnemyFighterMobility = 0.021f;
		MarsShuttleLeftScr.MaxHealth = 15;
		MarsShuttleLeftScr.EnemyFighterCurrentSpeed = MarsShuttleLeftScr.EnemyFighterSpeed;
		MarsShuttleLeftScr.EnemyFighterCurrentMobility = MarsShuttleLeftScr.EnemyFighterMobility;
		MarsShuttleLeftScr.HealthCurrent = MarsShuttleLeftScr.MaxHealth;
		GameObject MarsShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript MarsShuttleRightScr = (EnemyFighterScript)MarsShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleRightScr.SuicideBomber = true;
		MarsShuttleRightScr.EnemyType = 0;
		MarsShuttleRightScr.BulletDamage = 1;
		MarsShuttleRightScr.BulletFR = 1f;
		MarsShuttleRightScr.BulletSpeed = 250f;
		MarsShuttleRightScr.EnemyFighterSpeed = 11f;
		MarsShuttleRightScr.EnemyFighterMobility = 0.021f;
		MarsShuttleRightScr.MaxHealth = 15;
		MarsShuttleRightScr.EnemyFighterCurrentSpeed = MarsShuttleRightScr.EnemyFighterSpeed;
		MarsShuttleRightScr.EnemyFighterCurrentMobility = MarsShuttleRightScr.EnemyFighterMobility;
		MarsShuttleRightScr.HealthCurrent = MarsShuttleRightScr.MaxHealth;
		GameObject MarsShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsShuttleMidScr = (EnemyFighterScript)MarsShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleMidScr.SuicideBomber = true;
		MarsShuttleMidScr.EnemyType = 0;
		MarsShuttleMidScr.BulletDamage = 1;
		MarsShuttleMidScr.BulletFR = 1f;
		MarsShuttleMidScr.BulletSpeed = 250f;
		MarsShuttleMidScr.EnemyFighterSpeed = 11f;
		MarsShuttleMidScr.EnemyFighterMobility = 0.021f;
		MarsShuttleMidScr.MaxHealth = 15;
		MarsShuttleMidScr.EnemyFighterCurrentSpeed = MarsShuttleMidScr.EnemyFighterSpeed;
		MarsShuttleMidScr.EnemyFighterCurrentMobility = MarsShuttleMidScr.EnemyFighterMobility;
		MarsShuttleMidScr.HealthCurrent = MarsShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 7: shuttle waves at 1, 35 and 55 s (nine), fighter waves at 20, 40 and 60 s (six)
	/// and one heavy cruiser at 15 s, matching the 9/6/1 quota. Completion also writes
	/// Mission7Completed.
	/// </summary>
	void MarsMission3(){
		RenderSettings.skybox = skybox [1];
		Invoke ("MarsMission3ShuttleWave", 1f);
		Invoke ("MarsMission3HeavyCruiser", 15f);
		Invoke ("MarsMission3ShuttleWave", 35f);
		Invoke ("MarsMission3FighterWave", 20f);
		Invoke ("MarsMission3ShuttleWave", 55f);
		Invoke ("MarsMission3FighterWave", 40f);
		Invoke ("MarsMission3FighterWave", 60f);
	}

	/// <summary>
	/// Ordinary shuttles without the suicide flag: speed 12, health 15 and damage 1. GameOver pays
	/// 400 for each in mission 7.
	/// </summary>
	void MarsMission3ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject MarsShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript MarsShuttleLeftScr = (EnemyFighterScript)MarsShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleLeftScr.EnemyType = 0;
		MarsShuttleLeftScr.BulletDamage = 1;
		MarsShuttleLeftScr.BulletFR = 1f;
		MarsShuttleLeftScr.BulletSpeed = 250f;
		MarsShuttleLeftScr.EnemyFighterSpeed = 12f;
		MarsShuttleLeftScr.EnemyFighterMobility = 0.021f;
		MarsShuttleLeftScr.MaxHealth = 15;
		MarsShuttleLeftScr.EnemyFighterCurrentSpeed = MarsShuttleLeftScr.EnemyFighterSpeed;
		MarsShuttleLeftScr.EnemyFighterCurrentMobility = MarsShuttleLeftScr.EnemyFighterMobility;
		MarsShuttleLeftScr.HealthCurrent = MarsShuttleLeftScr.MaxHealth;
		GameObject MarsShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript MarsShuttleRightScr = (EnemyFighterScript)MarsShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleRightScr.EnemyType = 0;
		MarsShuttleRightScr.BulletDamage = 1;
		MarsShuttleRightScr.BulletFR = 1f;
		MarsShuttleRightScr.BulletSpeed = 250f;
		MarsShuttleRightScr.EnemyFighterSpeed = 12f;
		MarsShuttleRightScr.EnemyFighterMobility = 0.021f;
		MarsShuttleRightScr.MaxHealth = 15;
		MarsShuttleRightScr.EnemyFighterCurrentSpeed = MarsShuttleRightScr.EnemyFighterSpeed;
		MarsShuttleRightScr.EnemyFighterCurrentMobility = MarsShuttleRightScr.EnemyFighterMobility;
		MarsShuttleRightScr.HealthCurrent = MarsShuttleRightScr.MaxHealth;
		GameObject MarsShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsShuttleMidScr = (EnemyFighterScript)MarsShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleMidScr.EnemyType = 0;
		MarsShuttleMidScr.BulletDamage = 1;
		MarsShuttleMidScr.BulletFR = 1f;
		MarsShuttleMidScr.BulletSpeed = 250f;
		MarsShuttleMidScr.EnemyFighterSpeed = 12f;
		MarsShuttleMidScr.EnemyFighterMobility = 0.021f;
		MarsShuttleMidScr.MaxHealth = 15;
		MarsShuttleMidScr.EnemyFighterCurrentSpeed = MarsShuttleMidScr.EnemyFighterSpeed;
		MarsShuttleMidScr.EnemyFighterCurrentMobility = MarsShuttleMidScr.EnemyFighterMobility;
		MarsShuttleMidScr.HealthCurrent = MarsShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Two fighters 50 units above the player with damage 2, otherwise like mission 5's fighters.
	/// There is no middle ship here, so one wave adds two to FighterDestroyed.
	/// </summary>
	void MarsMission3FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject MarsFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, 50 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript MarsFighterLeftScr = (EnemyFighterScript)MarsFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterLeftScr.EnemyType = 1;
		MarsFighterLeftScr.BulletDamage = 2f;
		MarsFighterLeftScr.BulletFR = 0.8f;
		MarsFighterLeftScr.BulletSpeed = 250f;
		MarsFighterLeftScr.EnemyFighterSpeed = 11f;
		MarsFighterLeftScr.EnemyFighterMobility = 0.02f;
		MarsFighterLeftScr.MaxHealth = 40;
		MarsFighterLeftScr.EnemyFighterCurrentSpeed = MarsFighterLeftScr.EnemyFighterSpeed;
		MarsFighterLeftScr.EnemyFighterCurrentMobility = MarsFighterLeftScr.EnemyFighterMobility;
		MarsFighterLeftScr.HealthCurrent = MarsFighterLeftScr.MaxHealth;
		MarsFighterLeftScr.ShieldHP = 3;
		GameObject MarsFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 50 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsFighterRightScr = (EnemyFighterScript)MarsFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterRightScr.EnemyType = 1;
		MarsFighterRightScr.BulletDamage = 2f;
		MarsFighterRightScr.BulletFR = 0.8f;
		MarsFighterRightScr.BulletSpeed = 250f;
		MarsFighterRightScr.EnemyFighterSpeed = 11f;
		MarsFighterRightScr.EnemyFighterMobility = 0.02f;
		MarsFighterRightScr.MaxHealth = 40;
		MarsFighterRightScr.EnemyFighterCurrentSpeed = MarsFighterRightScr.EnemyFighterSpeed;
		MarsFighterRightScr.EnemyFighterCurrentMobility = MarsFighterRightScr.EnemyFighterMobility;
		MarsFighterRightScr.HealthCurrent = MarsFighterRightScr.MaxHealth;
		MarsFighterRightScr.ShieldHP = 3;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Uses Enemy[3] and type 3, so the kill counts as HCruiserDestroyed. It has shield 30, health
	/// 300, fire-rate value 1.5 and speed 7.5.
	/// </summary>
	void MarsMission3HeavyCruiser(){
		GameObject MarsCruiser = Instantiate (Enemy [3], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
		EnemyFighterScript MarsHeavyCruiserScr = (EnemyFighterScript)MarsCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsHeavyCruiserScr.EnemyType = 3;
		MarsHeavyCruiserScr.BulletDamage = 5;
		MarsHeavyCruiserScr.BulletFR = 1.5f;
		MarsHeavyCruiserScr.BulletSpeed = 250f;
		MarsHeavyCruiserScr.EnemyFighterSpeed = 7.5f;
		MarsHeavyCruiserScr.EnemyFighterMobility = 0.012f;
		MarsHeavyCruiserScr.ShieldHP = 30;
		MarsHeavyCruiserScr.MaxHealth = 300;
		MarsHeavyCruiserScr.EnemyFighterCurrentSpeed = MarsHeavyCruiserScr.EnemyFighterSpeed;
		MarsHeavyCruiserScr.EnemyFighterCurrentMobility = MarsHeavyCruiserScr.EnemyFighterMobility;
		MarsHeavyCruiserScr.HealthCurrent = MarsHeavyCruiserScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Endless mission 8: shuttles from 1 s and fighters from 25 s every 30 s, heavy cruisers from
	/// 50 s every 50 s. Worked cap example with no kills: EnemyNr goes 3, 5, 8, 9, 11, 14, 16, 19,
	/// 20, 22, and the shuttle wave at 121 s brings it to 25, so Update cancels the waves.
	/// </summary>
	void MarsMission4(){
		RenderSettings.skybox = skybox [1];
		InvokeRepeating ("MarsMission4ShuttleWave", 1f, 30f);
		InvokeRepeating ("MarsMission4FighterWave", 25, 30f);
		InvokeRepeating ("MarsMission4HeavyCruiser", 50, 50);
	}

	/// <summary>
	/// Three shuttles per call, with damage 1 plus the minute step. They add 3 to EnemyNr and are
	/// worth 800 each in GameOver.
	/// </summary>
	void MarsMission4ShuttleWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject MarsShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
			EnemyFighterScript MarsShuttleLeftScr = (EnemyFighterScript)MarsShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			MarsShuttleLeftScr.EnemyType = 0;
			MarsShuttleLeftScr.BulletDamage = 1 + OverTimeUpgrade;
			MarsShuttleLeftScr.BulletFR = 1f;
			MarsShuttleLeftScr.BulletSpeed = 250f;
			MarsShuttleLeftScr.EnemyFighterSpeed = 12f;
			MarsShuttleLeftScr.EnemyFighterMobility = 0.025f;
			MarsShuttleLeftScr.MaxHealth = 15;
			MarsShuttleLeftScr.EnemyFighterCurrentSpeed = MarsShuttleLeftScr.EnemyFighterSpeed;
			MarsShuttleLeftScr.EnemyFighterCurrentMobility = MarsShuttleLeftScr.EnemyFighterMobility;
			MarsShuttleLeftScr.HealthCurrent = MarsShuttleLeftScr.MaxHealth;
			GameObject MarsShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
			EnemyFighterScript MarsShuttleRightScr = (EnemyFighterScript)MarsShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
			MarsShuttleRightScr.EnemyType = 0;
			MarsShuttleRightScr.BulletDamage = 1 + OverTimeUpgrade;
			MarsShuttleRightScr.BulletFR = 1f;
			MarsShuttleRightScr.BulletSpeed = 250f;
			MarsShuttleRightScr.EnemyFighterSpeed = 12f;
			MarsShuttleRightScr.EnemyFighterMobility = 0.025f;
			MarsShuttleRightScr.MaxHealth = 15;
			MarsShuttleRightScr.EnemyFighterCurrentSpeed = MarsShuttleRightScr.EnemyFighterSpeed;
			MarsShuttleRightScr.EnemyFighterCurrentMobility = MarsShuttleRightScr.EnemyFighterMobility;
			MarsShuttleRightScr.HealthCurrent = MarsShuttleRightScr.MaxHealth;
			GameObject MarsShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
			EnemyFighterScript MarsShuttleMidScr = (EnemyFighterScript)MarsShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
			MarsShuttleMidScr.EnemyType = 0;
			MarsShuttleMidScr.BulletDamage = 1 + OverTimeUpgrade;
			MarsShuttleMidScr.BulletFR = 1f;
			MarsShuttleMidScr.BulletSpeed = 250f;
			MarsShuttleMidScr.EnemyFighterSpeed = 12f;
			MarsShuttleMidScr.EnemyFighterMobility = 0.025f;
			MarsShuttleMidScr.MaxHealth = 15;
			MarsShuttleMidScr.EnemyFighterCurrentSpeed = MarsShuttleMidScr.EnemyFighterSpeed;
			MarsShuttleMidScr.EnemyFighterCurrentMobility = MarsShuttleMidScr.EnemyFighterMobility;
			MarsShuttleMidScr.HealthCurrent = MarsShuttleMidScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 3;
		}
	}

	/// <summary>
	/// Two fighters with mobility 0.023 and damage 2 plus the minute step. They add 2 to EnemyNr
	/// and are worth 1200 each.
	/// </summary>
	void MarsMission4FighterWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject MarsFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, 50 + randomX1, 500), Quaternion.identity);
			EnemyFighterScript MarsFighterLeftScr = (EnemyFighterScript)MarsFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			MarsFighterLeftScr.EnemyType = 1;
			MarsFighterLeftScr.BulletDamage = 2 + OverTimeUpgrade;
			MarsFighterLeftScr.BulletFR = 0.8f;
			MarsFighterLeftScr.BulletSpeed = 250f;
			MarsFighterLeftScr.EnemyFighterSpeed = 11f;
			MarsFighterLeftScr.EnemyFighterMobility = 0.023f;
			MarsFighterLeftScr.MaxHealth = 40;
			MarsFighterLeftScr.EnemyFighterCurrentSpeed = MarsFighterLeftScr.EnemyFighterSpeed;
			MarsFighterLeftScr.EnemyFighterCurrentMobility = MarsFighterLeftScr.EnemyFighterMobility;
			MarsFighterLeftScr.HealthCurrent = MarsFighterLeftScr.MaxHealth;
			MarsFighterLeftScr.ShieldHP = 3;
			GameObject MarsFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 50 + randomX1, 550), Quaternion.identity);
			EnemyFighterScript MarsFighterRightScr = (EnemyFighterScript)MarsFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
			MarsFighterRightScr.EnemyType = 1;
			MarsFighterRightScr.BulletDamage = 2 + OverTimeUpgrade;
			MarsFighterRightScr.BulletFR = 0.8f;
			MarsFighterRightScr.BulletSpeed = 250f;
			MarsFighterRightScr.EnemyFighterSpeed = 11f;
			MarsFighterRightScr.EnemyFighterMobility = 0.023f;
			MarsFighterRightScr.MaxHealth = 40;
			MarsFighterRightScr.EnemyFighterCurrentSpeed = MarsFighterRightScr.EnemyFighterSpeed;
			MarsFighterRightScr.EnemyFighterCurrentMobility = MarsFighterRightScr.EnemyFighterMobility;
			MarsFighterRightScr.HealthCurrent = MarsFighterRightScr.MaxHealth;
			MarsFighterRightScr.ShieldHP = 3;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 2;
		}
	}

	/// <summary>
	/// Adds 1 to EnemyNr. GameOver pays 2200 per heavy cruiser in mission 8.
	/// </summary>
	void MarsMission4HeavyCruiser(){
		if (!pauseOn) {
			GameObject MarsCruiser = Instantiate (Enemy [3], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
			EnemyFighterScript MarsHeavyCruiserScr = (EnemyFighterScript)MarsCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
			MarsHeavyCruiserScr.EnemyType = 3;
			MarsHeavyCruiserScr.BulletDamage = 5 + OverTimeUpgrade;
			MarsHeavyCruiserScr.BulletFR = 1.5f;
			MarsHeavyCruiserScr.BulletSpeed = 250f;
			MarsHeavyCruiserScr.EnemyFighterSpeed = 7.5f;
			MarsHeavyCruiserScr.EnemyFighterMobility = 0.015f;
			MarsHeavyCruiserScr.ShieldHP = 30;
			MarsHeavyCruiserScr.MaxHealth = 300;
			MarsHeavyCruiserScr.EnemyFighterCurrentSpeed = MarsHeavyCruiserScr.EnemyFighterSpeed;
			MarsHeavyCruiserScr.EnemyFighterCurrentMobility = MarsHeavyCruiserScr.EnemyFighterMobility;
			MarsHeavyCruiserScr.HealthCurrent = MarsHeavyCruiserScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 1;
		}
	}

	/// <summary>
	/// Mission 14: eight shuttle waves of three (24 shuttles) and four fighter waves of three (12
	/// fighters) in bursts, plus one battleship at 50 s stored in Battleship1. Once 24 shuttles and
	/// 12 fighters are down with the battleship alive, RocketLaunch runs; killing the battleship
	/// completes the mission.
	/// </summary>
	void MarsMission5(){
		RenderSettings.skybox = skybox [1];
		Invoke ("MarsMission5ShuttleWave", 5f);
		Invoke ("MarsMission5FighterWave", 15f);
		Invoke ("MarsMission5ShuttleWave", 25f);
		Invoke ("MarsMission5ShuttleWave", 55f);
		Invoke ("MarsMission5FighterWave", 65f);
		Invoke ("MarsMission5ShuttleWave", 75f);
		Invoke ("MarsMission5ShuttleWave", 125f);
		Invoke ("MarsMission5FighterWave", 135f);
		Invoke ("MarsMission5ShuttleWave", 145f);
		Invoke ("MarsMission5ShuttleWave", 205f);
		Invoke ("MarsMission5FighterWave", 215f);
		Invoke ("MarsMission5ShuttleWave", 225f);
		Invoke ("MarsMission5BattleShip", 50f);
	}

	/// <summary>
	/// Strong fighters with 200 health, shield 10 and damage 20. The middle fighter copies its
	/// current speed, mobility and health from the left fighter's script, which was given the same
	/// values.
	/// </summary>
	void MarsMission5FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject MarsFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript MarsFighterLeftScr = (EnemyFighterScript)MarsFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterLeftScr.EnemyType = 1;
		MarsFighterLeftScr.BulletDamage = 20f;
		MarsFighterLeftScr.BulletFR = 0.6f;
		MarsFighterLeftScr.BulletSpeed = 250f;
		MarsFighterLeftScr.EnemyFighterSpeed = 16f;
		MarsFighterLeftScr.EnemyFighterMobility = 0.02f;
		MarsFighterLeftScr.MaxHealth = 200;
		MarsFighterLeftScr.EnemyFighterCurrentSpeed = MarsFighterLeftScr.EnemyFighterSpeed;
		MarsFighterLeftScr.EnemyFighterCurrentMobility = MarsFighterLeftScr.EnemyFighterMobility;
		MarsFighterLeftScr.HealthCurrent = MarsFighterLeftScr.MaxHealth;
		MarsFighterLeftScr.ShieldHP = 10;
		GameObject MarsFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsFighterRightScr = (EnemyFighterScript)MarsFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterRightScr.EnemyType = 1;
		MarsFighterRightScr.BulletDamage = 20f;
		MarsFighterRightScr.BulletFR = 0.6f;
		MarsFighterRightScr.BulletSpeed = 250f;
		MarsFighterRightScr.EnemyFighterSpeed = 16f;
		MarsFighterRightScr.EnemyFighterMobility = 0.02f;
		MarsFighterRightScr.MaxHealth = 200;
		MarsFighterRightScr.EnemyFighterCurrentSpeed = MarsFighterRightScr.EnemyFighterSpeed;
		MarsFighterRightScr.EnemyFighterCurrentMobility = MarsFighterRightScr.EnemyFighterMobility;
		MarsFighterRightScr.HealthCurrent = MarsFighterRightScr.MaxHealth;
		MarsFighterRightScr.ShieldHP = 10;
		GameObject MarsFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsFighterMidScr = (EnemyFighterScript)MarsFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsFighterMidScr.EnemyType = 1;
		MarsFighterMidScr.BulletDamage = 20f;
		MarsFighterMidScr.BulletFR = 0.6f;
		MarsFighterMidScr.BulletSpeed = 250f;
		MarsFighterMidScr.EnemyFighterSpeed = 16f;
		MarsFighterMidScr.EnemyFighterMobility = 0.02f;
		MarsFighterMidScr.MaxHealth = 200;
		MarsFighterMidScr.EnemyFighterCurrentSpeed = MarsFighterLeftScr.EnemyFighterSpeed;
		MarsFighterMidScr.EnemyFighterCurrentMobility = MarsFighterLeftScr.EnemyFighterMobility;
		MarsFighterMidScr.HealthCurrent = MarsFighterLeftScr.MaxHealth;
		MarsFighterMidScr.ShieldHP = 10;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Shuttles with 150 health, damage 10 and speed 17, without the suicide flag. GameOver pays
	/// 1200 for each in mission 14.
	/// </summary>
	void MarsMission5ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject MarsShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100f + randomX1, 500), Quaternion.identity);
		EnemyFighterScript MarsShuttleLeftScr = (EnemyFighterScript)MarsShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleLeftScr.EnemyType = 0;
		MarsShuttleLeftScr.BulletDamage = 10f;
		MarsShuttleLeftScr.BulletFR = 0.6f;
		MarsShuttleLeftScr.BulletSpeed = 250f;
		MarsShuttleLeftScr.EnemyFighterSpeed = 17f;
		MarsShuttleLeftScr.EnemyFighterMobility = 0.035f;
		MarsShuttleLeftScr.MaxHealth = 150;
		MarsShuttleLeftScr.EnemyFighterCurrentSpeed = MarsShuttleLeftScr.EnemyFighterSpeed;
		MarsShuttleLeftScr.EnemyFighterCurrentMobility = MarsShuttleLeftScr.EnemyFighterMobility;
		MarsShuttleLeftScr.HealthCurrent = MarsShuttleLeftScr.MaxHealth;
		GameObject MarsShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript MarsShuttleRightScr = (EnemyFighterScript)MarsShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleRightScr.EnemyType = 0;
		MarsShuttleRightScr.BulletDamage = 10f;
		MarsShuttleRightScr.BulletFR = 0.6f;
		MarsShuttleRightScr.BulletSpeed = 250f;
		MarsShuttleRightScr.EnemyFighterSpeed = 17f;
		MarsShuttleRightScr.EnemyFighterMobility = 0.035f;
		MarsShuttleRightScr.MaxHealth = 150;
		MarsShuttleRightScr.EnemyFighterCurrentSpeed = MarsShuttleRightScr.EnemyFighterSpeed;
		MarsShuttleRightScr.EnemyFighterCurrentMobility = MarsShuttleRightScr.EnemyFighterMobility;
		MarsShuttleRightScr.HealthCurrent = MarsShuttleRightScr.MaxHealth;
		GameObject MarsShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript MarsShuttleMidScr = (EnemyFighterScript)MarsShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		MarsShuttleMidScr.EnemyType = 0;
		MarsShuttleMidScr.BulletDamage = 10f;
		MarsShuttleMidScr.BulletFR = 0.6f;
		MarsShuttleMidScr.BulletSpeed = 250f;
		MarsShuttleMidScr.EnemyFighterSpeed = 17f;
		MarsShuttleMidScr.EnemyFighterMobility = 0.035f;
		MarsShuttleMidScr.MaxHealth = 150;
		MarsShuttleMidScr.EnemyFighterCurrentSpeed = MarsShuttleMidScr.EnemyFighterSpeed;
		MarsShuttleMidScr.EnemyFighterCurrentMobility = MarsShuttleMidScr.EnemyFighterMobility;
		MarsShuttleMidScr.HealthCurrent = MarsShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Same stats as mission 15's battleships: damage 35, shield 80 and health 1800. It is stored
	/// in Battleship1 for RocketLaunch.
	/// </summary>
	void MarsMission5BattleShip(){
		GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 200f, 700), Quaternion.identity);
		EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
		BattleShipScr.EnemyType = 4;
		BattleShipScr.BulletDamage = 35f;
		BattleShipScr.BulletFR = 0.8f;
		BattleShipScr.BulletSpeed = 250f;
		BattleShipScr.EnemyFighterSpeed = 13f;
		BattleShipScr.EnemyFighterMobility = 0.02f;
		BattleShipScr.ShieldHP = 80f;
		BattleShipScr.MaxHealth = 1800;
		BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
		BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
		BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
		Battleship1 = BattleShipScr.gameObject;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 9: five fighter waves of three at 5 to 85 s (15 fighters), light cruisers at 20 and
	/// 50 s, and a heavy cruiser at 100 s. This matches the 15/2/1 quota, so the mission cannot be
	/// won before the 100 s cruiser is killed.
	/// </summary>
	void JupiterMission1(){
		RenderSettings.skybox = skybox [2];
		Invoke ("JupiterMission1FighterWave", 5f);
		Invoke ("JupiterMission1FighterWave", 20f);
		Invoke ("JupiterMission1FighterWave", 40f);
		Invoke ("JupiterMission1FighterWave", 60f);
		Invoke ("JupiterMission1FighterWave", 85f);
		Invoke ("JupiterMission1LightCruiser", 20f);
		Invoke ("JupiterMission1LightCruiser", 50f);
		Invoke ("JupiterMission1HeavyCruiser", 100f);
	}

	/// <summary>
	/// Slow at speed 5, but with 600 health and shield 35, the toughest heavy cruiser in the file.
	/// </summary>
	void JupiterMission1HeavyCruiser(){
		GameObject JupiterCruiser = Instantiate (Enemy [3], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
		EnemyFighterScript JupiterHeavyCruiserScr = (EnemyFighterScript)JupiterCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterHeavyCruiserScr.EnemyType = 3;
		JupiterHeavyCruiserScr.BulletDamage = 5;
		JupiterHeavyCruiserScr.BulletFR = 1.5f;
		JupiterHeavyCruiserScr.BulletSpeed = 250f;
		JupiterHeavyCruiserScr.EnemyFighterSpeed = 5f;
		JupiterHeavyCruiserScr.EnemyFighterMobility = 0.015f;
		JupiterHeavyCruiserScr.ShieldHP = 35f;
		JupiterHeavyCruiserScr.MaxHealth = 600;
		JupiterHeavyCruiserScr.EnemyFighterCurrentSpeed = JupiterHeavyCruiserScr.EnemyFighterSpeed;
		JupiterHeavyCruiserScr.EnemyFighterCurrentMobility = JupiterHeavyCruiserScr.EnemyFighterMobility;
		JupiterHeavyCruiserScr.HealthCurrent = JupiterHeavyCruiserScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Spawns 50 units to the right of the heavy cruiser's point. It has 400 health, shield 25 and
	/// damage 8, and is worth 1000 in mission 9.
	/// </summary>
	void JupiterMission1LightCruiser(){
		GameObject JupiterLight = Instantiate(Enemy[2], MainPlayer.transform.position + new Vector3(50f,100,700), Quaternion.identity);
		EnemyFighterScript LightCruiserScr = (EnemyFighterScript)JupiterLight.GetComponentInChildren (typeof(EnemyFighterScript));
		LightCruiserScr.EnemyType = 2;
		LightCruiserScr.BulletDamage = 8f;
		LightCruiserScr.BulletFR = 1f;
		LightCruiserScr.BulletSpeed = 250f;
		LightCruiserScr.EnemyFighterSpeed = 6f;
		LightCruiserScr.EnemyFighterMobility = 0.018f;
		LightCruiserScr.ShieldHP = 25;
		LightCruiserScr.MaxHealth = 400f;
		LightCruiserScr.EnemyFighterCurrentSpeed = LightCruiserScr.EnemyFighterSpeed;
		LightCruiserScr.EnemyFighterCurrentMobility = LightCruiserScr.EnemyFighterMobility;
		LightCruiserScr.HealthCurrent = LightCruiserScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Fighters with 60 health, shield 4, damage 2 and speed 12, in the left, right and
	/// lower-middle layout.
	/// </summary>
	void JupiterMission1FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterFighterLeftScr = (EnemyFighterScript)JupiterFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterLeftScr.EnemyType = 1;
		JupiterFighterLeftScr.BulletDamage = 2f;
		JupiterFighterLeftScr.BulletFR = 0.8f;
		JupiterFighterLeftScr.BulletSpeed = 250f;
		JupiterFighterLeftScr.EnemyFighterSpeed = 12f;
		JupiterFighterLeftScr.EnemyFighterMobility = 0.025f;
		JupiterFighterLeftScr.MaxHealth = 60;
		JupiterFighterLeftScr.EnemyFighterCurrentSpeed = JupiterFighterLeftScr.EnemyFighterSpeed;
		JupiterFighterLeftScr.EnemyFighterCurrentMobility = JupiterFighterLeftScr.EnemyFighterMobility;
		JupiterFighterLeftScr.HealthCurrent = JupiterFighterLeftScr.MaxHealth;
		JupiterFighterLeftScr.ShieldHP = 4;
		GameObject JupiterFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterRightScr = (EnemyFighterScript)JupiterFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterRightScr.EnemyType = 1;
		JupiterFighterRightScr.BulletDamage = 2f;
		JupiterFighterRightScr.BulletFR = 0.8f;
		JupiterFighterRightScr.BulletSpeed = 250f;
		JupiterFighterRightScr.EnemyFighterSpeed = 12f;
		JupiterFighterRightScr.EnemyFighterMobility = 0.025f;
		JupiterFighterRightScr.MaxHealth = 60;
		JupiterFighterRightScr.EnemyFighterCurrentSpeed = JupiterFighterRightScr.EnemyFighterSpeed;
		JupiterFighterRightScr.EnemyFighterCurrentMobility = JupiterFighterRightScr.EnemyFighterMobility;
		JupiterFighterRightScr.HealthCurrent = JupiterFighterRightScr.MaxHealth;
		JupiterFighterRightScr.ShieldHP = 4;
		GameObject JupiterFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterMidScr = (EnemyFighterScript)JupiterFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterMidScr.EnemyType = 1;
		JupiterFighterMidScr.BulletDamage = 2f;
		JupiterFighterMidScr.BulletFR = 0.8f;
		JupiterFighterMidScr.BulletSpeed = 250f;
		JupiterFighterMidScr.EnemyFighterSpeed = 12f;
		JupiterFighterMidScr.EnemyFighterMobility = 0.025f;
		JupiterFighterMidScr.MaxHealth = 60;
		JupiterFighterMidScr.EnemyFighterCurrentSpeed = JupiterFighterMidScr.EnemyFighterSpeed;
		JupiterFighterMidScr.EnemyFighterCurrentMobility = JupiterFighterMidScr.EnemyFighterMobility;
		JupiterFighterMidScr.HealthCurrent = JupiterFighterMidScr.MaxHealth;
		JupiterFighterMidScr.ShieldHP = 4;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 10: fighter waves every 20 s from 5 to 85 s and shuttle waves every 20 s from 15 to
	/// 95 s, 15 of each, plus heavy cruisers at 50 and 150 s. The quota needs all three counts, so
	/// the mission cannot complete before the 150 s cruiser dies.
	/// </summary>
	void JupiterMission2(){
		RenderSettings.skybox = skybox [2];
		Invoke ("JupiterMission2FighterWave", 5f);
		Invoke ("JupiterMission2FighterWave", 25f);
		Invoke ("JupiterMission2FighterWave", 45f);
		Invoke ("JupiterMission2FighterWave", 65f);
		Invoke ("JupiterMission2FighterWave", 85f);
		Invoke ("JupiterMission2ShuttleWave", 15f);
		Invoke ("JupiterMission2ShuttleWave", 35f);
		Invoke ("JupiterMission2ShuttleWave", 55f);
		Invoke ("JupiterMission2ShuttleWave", 75f);
		Invoke ("JupiterMission2ShuttleWave", 95f);
		Invoke ("JupiterMission2HeavyCruiser", 150f);
		Invoke ("JupiterMission2HeavyCruiser", 50f);
	}

	/// <summary>
	/// Shuttles with 30 health, damage 2 and speed 13. In the middle ship, +randomX1 is the same
	/// value as randomX1.
	/// </summary>
	void JupiterMission2ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterShuttleLeftScr = (EnemyFighterScript)JupiterShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleLeftScr.EnemyType = 0;
		JupiterShuttleLeftScr.BulletDamage = 2f;
		JupiterShuttleLeftScr.BulletFR = 1f;
		JupiterShuttleLeftScr.BulletSpeed = 250f;
		JupiterShuttleLeftScr.EnemyFighterSpeed = 13f;
		JupiterShuttleLeftScr.EnemyFighterMobility = 0.025f;
		JupiterShuttleLeftScr.MaxHealth = 30;
		JupiterShuttleLeftScr.EnemyFighterCurrentSpeed = JupiterShuttleLeftScr.EnemyFighterSpeed;
		JupiterShuttleLeftScr.EnemyFighterCurrentMobility = JupiterShuttleLeftScr.EnemyFighterMobility;
		JupiterShuttleLeftScr.HealthCurrent = JupiterShuttleLeftScr.MaxHealth;
		GameObject JupiterShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript JupiterShuttleRightScr = (EnemyFighterScript)JupiterShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleRightScr.EnemyType = 0;
		JupiterShuttleRightScr.BulletDamage = 2f;
		JupiterShuttleRightScr.BulletFR = 1f;
		JupiterShuttleRightScr.BulletSpeed = 250f;
		JupiterShuttleRightScr.EnemyFighterSpeed = 13f;
		JupiterShuttleRightScr.EnemyFighterMobility = 0.025f;
		JupiterShuttleRightScr.MaxHealth = 30;
		JupiterShuttleRightScr.EnemyFighterCurrentSpeed = JupiterShuttleRightScr.EnemyFighterSpeed;
		JupiterShuttleRightScr.EnemyFighterCurrentMobility = JupiterShuttleRightScr.EnemyFighterMobility;
		JupiterShuttleRightScr.HealthCurrent = JupiterShuttleRightScr.MaxHealth;
		GameObject JupiterShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (+randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterShuttleMidScr = (EnemyFighterScript)JupiterShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleMidScr.EnemyType = 0;
		JupiterShuttleMidScr.BulletDamage = 2f;
		JupiterShuttleMidScr.BulletFR = 1f;
		JupiterShuttleMidScr.BulletSpeed = 250f;
		JupiterShuttleMidScr.EnemyFighterSpeed = 13f;
		JupiterShuttleMidScr.EnemyFighterMobility = 0.025f;
		JupiterShuttleMidScr.MaxHealth = 30;
		JupiterShuttleMidScr.EnemyFighterCurrentSpeed = JupiterShuttleMidScr.EnemyFighterSpeed;
		JupiterShuttleMidScr.EnemyFighterCurrentMobility = JupiterShuttleMidScr.EnemyFighterMobility;
		JupiterShuttleMidScr.HealthCurrent = JupiterShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Same layout as the mission 9 fighters, but with damage 3 and mobility 0.023.
	/// </summary>
	void JupiterMission2FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterFighterLeftScr = (EnemyFighterScript)JupiterFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterLeftScr.EnemyType = 1;
		JupiterFighterLeftScr.BulletDamage = 3f;
		JupiterFighterLeftScr.BulletFR = 0.8f;
		JupiterFighterLeftScr.BulletSpeed = 250f;
		JupiterFighterLeftScr.EnemyFighterSpeed = 12f;
		JupiterFighterLeftScr.EnemyFighterMobility = 0.023f;
		JupiterFighterLeftScr.MaxHealth = 60;
		JupiterFighterLeftScr.EnemyFighterCurrentSpeed = JupiterFighterLeftScr.EnemyFighterSpeed;
		JupiterFighterLeftScr.EnemyFighterCurrentMobility = JupiterFighterLeftScr.EnemyFighterMobility;
		JupiterFighterLeftScr.HealthCurrent = JupiterFighterLeftScr.MaxHealth;
		JupiterFighterLeftScr.ShieldHP = 4;
		GameObject JupiterFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterRightScr = (EnemyFighterScript)JupiterFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterRightScr.EnemyType = 1;
		JupiterFighterRightScr.BulletDamage = 3f;
		JupiterFighterRightScr.BulletFR = 0.8f;
		JupiterFighterRightScr.BulletSpeed = 250f;
		JupiterFighterRightScr.EnemyFighterSpeed = 12f;
		JupiterFighterRightScr.EnemyFighterMobility = 0.023f;
		JupiterFighterRightScr.MaxHealth = 60;
		JupiterFighterRightScr.EnemyFighterCurrentSpeed = JupiterFighterRightScr.EnemyFighterSpeed;
		JupiterFighterRightScr.EnemyFighterCurrentMobility = JupiterFighterRightScr.EnemyFighterMobility;
		JupiterFighterRightScr.HealthCurrent = JupiterFighterRightScr.MaxHealth;
		JupiterFighterRightScr.ShieldHP = 4;
		GameObject JupiterFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterMidScr = (EnemyFighterScript)JupiterFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterMidScr.EnemyType = 1;
		JupiterFighterMidScr.BulletDamage = 3f;
		JupiterFighterMidScr.BulletFR = 0.8f;
		JupiterFighterMidScr.BulletSpeed = 250f;
		JupiterFighterMidScr.EnemyFighterSpeed = 12f;
		JupiterFighterMidScr.EnemyFighterMobility = 0.023f;
		JupiterFighterMidScr.MaxHealth = 60;
		JupiterFighterMidScr.EnemyFighterCurrentSpeed = JupiterFighterMidScr.EnemyFighterSpeed;
		JupiterFighterMidScr.EnemyFighterCurrentMobility = JupiterFighterMidScr.EnemyFighterMobility;
		JupiterFighterMidScr.HealthCurrent = JupiterFighterMidScr.MaxHealth;
		JupiterFighterMidScr.ShieldHP = 4;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Same health and shield as mission 9's heavy cruiser, but with fire-rate value 1.2 instead of
	/// 1.5 and mobility 0.016.
	/// </summary>
	void JupiterMission2HeavyCruiser(){
		GameObject JupiterCruiser = Instantiate (Enemy [3], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
		EnemyFighterScript JupiterHeavyCruiserScr = (EnemyFighterScript)JupiterCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterHeavyCruiserScr.EnemyType = 3;
		JupiterHeavyCruiserScr.BulletDamage = 5;
		JupiterHeavyCruiserScr.BulletFR = 1.2f;
		JupiterHeavyCruiserScr.BulletSpeed = 250f;
		JupiterHeavyCruiserScr.EnemyFighterSpeed = 5f;
		JupiterHeavyCruiserScr.EnemyFighterMobility = 0.016f;
		JupiterHeavyCruiserScr.ShieldHP = 35f;
		JupiterHeavyCruiserScr.MaxHealth = 600;
		JupiterHeavyCruiserScr.EnemyFighterCurrentSpeed = JupiterHeavyCruiserScr.EnemyFighterSpeed;
		JupiterHeavyCruiserScr.EnemyFighterCurrentMobility = JupiterHeavyCruiserScr.EnemyFighterMobility;
		JupiterHeavyCruiserScr.HealthCurrent = JupiterHeavyCruiserScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 11 uses the same fighter and shuttle timing as mission 10 (15 each) plus a
	/// battleship at 60 s. When 15 of each are down and BattleShipDestroyed is still 0,
	/// DeathCounter schedules RocketLaunch in 5 s. Killing the battleship then completes the
	/// mission and writes Mission11Completed.
	/// </summary>
	void JupiterMission3(){
		RenderSettings.skybox = skybox [2];
		Invoke ("JupiterMission3FighterWave", 5f);
		Invoke ("JupiterMission3FighterWave", 25f);
		Invoke ("JupiterMission3FighterWave", 45f);
		Invoke ("JupiterMission3FighterWave", 65f);
		Invoke ("JupiterMission3FighterWave", 85f);
		Invoke ("JupiterMission3ShuttleWave", 15f);
		Invoke ("JupiterMission3ShuttleWave", 35f);
		Invoke ("JupiterMission3ShuttleWave", 55f);
		Invoke ("JupiterMission3ShuttleWave", 75f);
		Invoke ("JupiterMission3ShuttleWave", 95f);
		Invoke ("JupiterMission3BattleShip", 60f);
	}

	/// <summary>
	/// Same stats as the mission 10 shuttles. GameOver pays 400 each in mission 11.
	/// </summary>
	void JupiterMission3ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterShuttleLeftScr = (EnemyFighterScript)JupiterShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleLeftScr.EnemyType = 0;
		JupiterShuttleLeftScr.BulletDamage = 2f;
		JupiterShuttleLeftScr.BulletFR = 1f;
		JupiterShuttleLeftScr.BulletSpeed = 250f;
		JupiterShuttleLeftScr.EnemyFighterSpeed = 13f;
		JupiterShuttleLeftScr.EnemyFighterMobility = 0.025f;
		JupiterShuttleLeftScr.MaxHealth = 30;
		JupiterShuttleLeftScr.EnemyFighterCurrentSpeed = JupiterShuttleLeftScr.EnemyFighterSpeed;
		JupiterShuttleLeftScr.EnemyFighterCurrentMobility = JupiterShuttleLeftScr.EnemyFighterMobility;
		JupiterShuttleLeftScr.HealthCurrent = JupiterShuttleLeftScr.MaxHealth;
		GameObject JupiterShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript JupiterShuttleRightScr = (EnemyFighterScript)JupiterShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleRightScr.EnemyType = 0;
		JupiterShuttleRightScr.BulletDamage = 2f;
		JupiterShuttleRightScr.BulletFR = 1f;
		JupiterShuttleRightScr.BulletSpeed = 250f;
		JupiterShuttleRightScr.EnemyFighterSpeed = 13f;
		JupiterShuttleRightScr.EnemyFighterMobility = 0.025f;
		JupiterShuttleRightScr.MaxHealth = 30;
		JupiterShuttleRightScr.EnemyFighterCurrentSpeed = JupiterShuttleRightScr.EnemyFighterSpeed;
		JupiterShuttleRightScr.EnemyFighterCurrentMobility = JupiterShuttleRightScr.EnemyFighterMobility;
		JupiterShuttleRightScr.HealthCurrent = JupiterShuttleRightScr.MaxHealth;
		GameObject JupiterShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (+randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterShuttleMidScr = (EnemyFighterScript)JupiterShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleMidScr.EnemyType = 0;
		JupiterShuttleMidScr.BulletDamage = 2f;
		JupiterShuttleMidScr.BulletFR = 1f;
		JupiterShuttleMidScr.BulletSpeed = 250f;
		JupiterShuttleMidScr.EnemyFighterSpeed = 13f;
		JupiterShuttleMidScr.EnemyFighterMobility = 0.025f;
		JupiterShuttleMidScr.MaxHealth = 30;
		JupiterShuttleMidScr.EnemyFighterCurrentSpeed = JupiterShuttleMidScr.EnemyFighterSpeed;
		JupiterShuttleMidScr.EnemyFighterCurrentMobility = JupiterShuttleMidScr.EnemyFighterMobility;
		JupiterShuttleMidScr.HealthCurrent = JupiterShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Like the mission 10 fighters with damage 3, but with mobility 0.025 instead of 0.023.
	/// </summary>
	void JupiterMission3FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterFighterLeftScr = (EnemyFighterScript)JupiterFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterLeftScr.EnemyType = 1;
		JupiterFighterLeftScr.BulletDamage = 3f;
		JupiterFighterLeftScr.BulletFR = 0.8f;
		JupiterFighterLeftScr.BulletSpeed = 250f;
		JupiterFighterLeftScr.EnemyFighterSpeed = 12f;
		JupiterFighterLeftScr.EnemyFighterMobility = 0.025f;
		JupiterFighterLeftScr.MaxHealth = 60;
		JupiterFighterLeftScr.EnemyFighterCurrentSpeed = JupiterFighterLeftScr.EnemyFighterSpeed;
		JupiterFighterLeftScr.EnemyFighterCurrentMobility = JupiterFighterLeftScr.EnemyFighterMobility;
		JupiterFighterLeftScr.HealthCurrent = JupiterFighterLeftScr.MaxHealth;
		JupiterFighterLeftScr.ShieldHP = 4;
		GameObject JupiterFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterRightScr = (EnemyFighterScript)JupiterFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterRightScr.EnemyType = 1;
		JupiterFighterRightScr.BulletDamage = 3f;
		JupiterFighterRightScr.BulletFR = 0.8f;
		JupiterFighterRightScr.BulletSpeed = 250f;
		JupiterFighterRightScr.EnemyFighterSpeed = 12f;
		JupiterFighterRightScr.EnemyFighterMobility = 0.025f;
		JupiterFighterRightScr.MaxHealth = 60;
		JupiterFighterRightScr.EnemyFighterCurrentSpeed = JupiterFighterRightScr.EnemyFighterSpeed;
		JupiterFighterRightScr.EnemyFighterCurrentMobility = JupiterFighterRightScr.EnemyFighterMobility;
		JupiterFighterRightScr.HealthCurrent = JupiterFighterRightScr.MaxHealth;
		JupiterFighterRightScr.ShieldHP = 4;
		GameObject JupiterFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterMidScr = (EnemyFighterScript)JupiterFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterMidScr.EnemyType = 1;
		JupiterFighterMidScr.BulletDamage = 3f;
		JupiterFighterMidScr.BulletFR = 0.8f;
		JupiterFighterMidScr.BulletSpeed = 250f;
		JupiterFighterMidScr.EnemyFighterSpeed = 12f;
		JupiterFighterMidScr.EnemyFighterMobility = 0.025f;
		JupiterFighterMidScr.MaxHealth = 60;
		JupiterFighterMidScr.EnemyFighterCurrentSpeed = JupiterFighterMidScr.EnemyFighterSpeed;
		JupiterFighterMidScr.EnemyFighterCurrentMobility = JupiterFighterMidScr.EnemyFighterMobility;
		JupiterFighterMidScr.HealthCurrent = JupiterFighterMidScr.MaxHealth;
		JupiterFighterMidScr.ShieldHP = 4;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// A slow battleship (speed 6, damage 10) with 2000 health, stored in Battleship1. Destroying
	/// it without the rocket adds 10000 in GameOver.
	/// </summary>
	void JupiterMission3BattleShip(){
		GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 200f, 700), Quaternion.identity);
		EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
		BattleShipScr.EnemyType = 4;
		BattleShipScr.BulletDamage = 10f;
		BattleShipScr.BulletFR = 1f;
		BattleShipScr.BulletSpeed = 250f;
		BattleShipScr.EnemyFighterSpeed = 6f;
		BattleShipScr.EnemyFighterMobility = 0.015f;
		BattleShipScr.ShieldHP = 80f;
		BattleShipScr.MaxHealth = 2000;
		BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
		BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
		BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
		Battleship1 = BattleShipScr.gameObject;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Scheduled by DeathCounter 5 s after a small-ship quota is met while a battleship is still
	/// alive. Unity's overloaded null check treats destroyed objects as null, so only surviving
	/// ships are handled. Each stored ship has BattleShipMissile called on its script and its
	/// rocket flag set, which costs its bonus in GameOver. GetComponent is enough because the
	/// stored object is the one holding the script.
	/// </summary>
	void RocketLaunch(){
		if (Battleship1 != null) {
			EnemyFighterScript BattleShipScr = (EnemyFighterScript)Battleship1.GetComponent (typeof(EnemyFighterScript));
			BattleShipScr.BattleShipMissile ();
			RocketForBattleShip = true;
		}
		if (Battleship2 != null) {
			EnemyFighterScript BattleShip2Scr = (EnemyFighterScript)Battleship2.GetComponent (typeof(EnemyFighterScript));
			BattleShip2Scr.BattleShipMissile ();
			RocketForBattleShip2 = true;
		}
	}

	/// <summary>
	/// Endless mission 12: shuttles every 25 s from 1 s, fighters every 40 s from 15 s, and heavy
	/// cruisers every 50 s from 40 s. The restart values in Update are the same as these.
	/// </summary>
	void JupiterMission4(){
		RenderSettings.skybox = skybox [2];
		InvokeRepeating ("JupiterMission4ShuttleWave", 1f, 25f);
		InvokeRepeating ("JupiterMission4FighterWave", 15, 40);
		InvokeRepeating ("JupiterMission4HeavyCruiser", 40, 50);
	}

	/// <summary>
	/// Damage grows by two per minute, 3 + 2 × OverTimeUpgrade, so 9 after three minutes. Adds 3 to
	/// EnemyNr.
	/// </summary>
	void JupiterMission4ShuttleWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject JupiterShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
			EnemyFighterScript JupiterShuttleLeftScr = (EnemyFighterScript)JupiterShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterShuttleLeftScr.EnemyType = 0;
			JupiterShuttleLeftScr.BulletDamage = 3 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterShuttleLeftScr.BulletFR = 0.8f;
			JupiterShuttleLeftScr.BulletSpeed = 250f;
			JupiterShuttleLeftScr.EnemyFighterSpeed = 13f;
			JupiterShuttleLeftScr.EnemyFighterMobility = 0.027f;
			JupiterShuttleLeftScr.MaxHealth = 30;
			JupiterShuttleLeftScr.EnemyFighterCurrentSpeed = JupiterShuttleLeftScr.EnemyFighterSpeed;
			JupiterShuttleLeftScr.EnemyFighterCurrentMobility = JupiterShuttleLeftScr.EnemyFighterMobility;
			JupiterShuttleLeftScr.HealthCurrent = JupiterShuttleLeftScr.MaxHealth;
			GameObject JupiterShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
			EnemyFighterScript JupiterShuttleRightScr = (EnemyFighterScript)JupiterShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterShuttleRightScr.EnemyType = 0;
			JupiterShuttleRightScr.BulletDamage = 3 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterShuttleRightScr.BulletFR = 0.8f;
			JupiterShuttleRightScr.BulletSpeed = 250f;
			JupiterShuttleRightScr.EnemyFighterSpeed = 13f;
			JupiterShuttleRightScr.EnemyFighterMobility = 0.027f;
			JupiterShuttleRightScr.MaxHealth = 30;
			JupiterShuttleRightScr.EnemyFighterCurrentSpeed = JupiterShuttleRightScr.EnemyFighterSpeed;
			JupiterShuttleRightScr.EnemyFighterCurrentMobility = JupiterShuttleRightScr.EnemyFighterMobility;
			JupiterShuttleRightScr.HealthCurrent = JupiterShuttleRightScr.MaxHealth;
			GameObject JupiterShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
			EnemyFighterScript JupiterShuttleMidScr = (EnemyFighterScript)JupiterShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterShuttleMidScr.EnemyType = 0;
			JupiterShuttleMidScr.BulletDamage = 3 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterShuttleMidScr.BulletFR = 0.8f;
			JupiterShuttleMidScr.BulletSpeed = 250f;
			JupiterShuttleMidScr.EnemyFighterSpeed = 13f;
			JupiterShuttleMidScr.EnemyFighterMobility = 0.027f;
			JupiterShuttleMidScr.MaxHealth = 30;
			JupiterShuttleMidScr.EnemyFighterCurrentSpeed = JupiterShuttleMidScr.EnemyFighterSpeed;
			JupiterShuttleMidScr.EnemyFighterCurrentMobility = JupiterShuttleMidScr.EnemyFighterMobility;
			JupiterShuttleMidScr.HealthCurrent = JupiterShuttleMidScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 3;
		}
	}

	/// <summary>
	/// Damage is 4 plus two per minute, with fire-rate value 0.7. Adds 3 to EnemyNr; GameOver pays
	/// 1400 per fighter here.
	/// </summary>
	void JupiterMission4FighterWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject JupiterFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
			EnemyFighterScript JupiterFighterLeftScr = (EnemyFighterScript)JupiterFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterFighterLeftScr.EnemyType = 1;
			JupiterFighterLeftScr.BulletDamage = 4 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterFighterLeftScr.BulletFR = 0.7f;
			JupiterFighterLeftScr.BulletSpeed = 250f;
			JupiterFighterLeftScr.EnemyFighterSpeed = 12f;
			JupiterFighterLeftScr.EnemyFighterMobility = 0.024f;
			JupiterFighterLeftScr.MaxHealth = 60;
			JupiterFighterLeftScr.EnemyFighterCurrentSpeed = JupiterFighterLeftScr.EnemyFighterSpeed;
			JupiterFighterLeftScr.EnemyFighterCurrentMobility = JupiterFighterLeftScr.EnemyFighterMobility;
			JupiterFighterLeftScr.HealthCurrent = JupiterFighterLeftScr.MaxHealth;
			JupiterFighterLeftScr.ShieldHP = 4;
			GameObject JupiterFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
			EnemyFighterScript JupiterFighterRightScr = (EnemyFighterScript)JupiterFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterFighterRightScr.EnemyType = 1;
			JupiterFighterRightScr.BulletDamage = 4 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterFighterRightScr.BulletFR = 0.7f;
			JupiterFighterRightScr.BulletSpeed = 250f;
			JupiterFighterRightScr.EnemyFighterSpeed = 12f;
			JupiterFighterRightScr.EnemyFighterMobility = 0.024f;
			JupiterFighterRightScr.MaxHealth = 60;
			JupiterFighterRightScr.EnemyFighterCurrentSpeed = JupiterFighterRightScr.EnemyFighterSpeed;
			JupiterFighterRightScr.EnemyFighterCurrentMobility = JupiterFighterRightScr.EnemyFighterMobility;
			JupiterFighterRightScr.HealthCurrent = JupiterFighterRightScr.MaxHealth;
			JupiterFighterRightScr.ShieldHP = 4;
			GameObject JupiterFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
			EnemyFighterScript JupiterFighterMidScr = (EnemyFighterScript)JupiterFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterFighterMidScr.EnemyType = 1;
			JupiterFighterMidScr.BulletDamage = 4 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterFighterMidScr.BulletFR = 0.7f;
			JupiterFighterMidScr.BulletSpeed = 250f;
			JupiterFighterMidScr.EnemyFighterSpeed = 12f;
			JupiterFighterMidScr.EnemyFighterMobility = 0.024f;
			JupiterFighterMidScr.MaxHealth = 60;
			JupiterFighterMidScr.EnemyFighterCurrentSpeed = JupiterFighterMidScr.EnemyFighterSpeed;
			JupiterFighterMidScr.EnemyFighterCurrentMobility = JupiterFighterMidScr.EnemyFighterMobility;
			JupiterFighterMidScr.HealthCurrent = JupiterFighterMidScr.MaxHealth;
			JupiterFighterMidScr.ShieldHP = 4;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 3;
		}
	}

	/// <summary>
	/// Damage is 8 plus two per minute, with shield 15, health 500 and speed 7, faster than the
	/// other heavy cruisers. Adds 1 to EnemyNr and is worth 3400.
	/// </summary>
	void JupiterMission4HeavyCruiser(){
		if (!pauseOn) {
			GameObject JupiterCruiser = Instantiate (Enemy [3], MainPlayer.transform.position + new Vector3 (0, 100, 700), Quaternion.identity);
			EnemyFighterScript JupiterHeavyCruiserScr = (EnemyFighterScript)JupiterCruiser.GetComponentInChildren (typeof(EnemyFighterScript));
			JupiterHeavyCruiserScr.EnemyType = 3;
			JupiterHeavyCruiserScr.BulletDamage = 8 + OverTimeUpgrade + OverTimeUpgrade;
			JupiterHeavyCruiserScr.BulletFR = 1f;
			JupiterHeavyCruiserScr.BulletSpeed = 250f;
			JupiterHeavyCruiserScr.EnemyFighterSpeed = 7f;
			JupiterHeavyCruiserScr.EnemyFighterMobility = 0.02f;
			JupiterHeavyCruiserScr.ShieldHP = 15f;
			JupiterHeavyCruiserScr.MaxHealth = 500;
			JupiterHeavyCruiserScr.EnemyFighterCurrentSpeed = JupiterHeavyCruiserScr.EnemyFighterSpeed;
			JupiterHeavyCruiserScr.EnemyFighterCurrentMobility = JupiterHeavyCruiserScr.EnemyFighterMobility;
			JupiterHeavyCruiserScr.HealthCurrent = JupiterHeavyCruiserScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 1;
		}
	}

	/// <summary>
	/// Mission 13 has the same timing and counts as mission 11 (15 fighters, 15 shuttles, a
	/// battleship at 60 s) with tougher ships. Its rocket and completion rules in DeathCounter
	/// mirror mission 11's, without the saved flag.
	/// </summary>
	void JupiterMission5(){
		RenderSettings.skybox = skybox [2];
		Invoke ("JupiterMission5FighterWave", 5f);
		Invoke ("JupiterMission5FighterWave", 25f);
		Invoke ("JupiterMission5FighterWave", 45f);
		Invoke ("JupiterMission5FighterWave", 65f);
		Invoke ("JupiterMission5FighterWave", 85f);
		Invoke ("JupiterMission5ShuttleWave", 15f);
		Invoke ("JupiterMission5ShuttleWave", 35f);
		Invoke ("JupiterMission5ShuttleWave", 55f);
		Invoke ("JupiterMission5ShuttleWave", 75f);
		Invoke ("JupiterMission5ShuttleWave", 95f);
		Invoke ("JupiterMission5BattleShip", 60f);
	}

	/// <summary>
	/// Shuttles with 120 health, damage 10 and speed 16. GameOver pays 1000 each in mission 13.
	/// </summary>
	void JupiterMission5ShuttleWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (50f + randomX1, 100 + randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterShuttleLeftScr = (EnemyFighterScript)JupiterShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleLeftScr.EnemyType = 0;
		JupiterShuttleLeftScr.BulletDamage = 10f;
		JupiterShuttleLeftScr.BulletFR = 0.8f;
		JupiterShuttleLeftScr.BulletSpeed = 250f;
		JupiterShuttleLeftScr.EnemyFighterSpeed = 16f;
		JupiterShuttleLeftScr.EnemyFighterMobility = 0.03f;
		JupiterShuttleLeftScr.MaxHealth = 120;
		JupiterShuttleLeftScr.EnemyFighterCurrentSpeed = JupiterShuttleLeftScr.EnemyFighterSpeed;
		JupiterShuttleLeftScr.EnemyFighterCurrentMobility = JupiterShuttleLeftScr.EnemyFighterMobility;
		JupiterShuttleLeftScr.HealthCurrent = JupiterShuttleLeftScr.MaxHealth;
		GameObject JupiterShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (-50f + randomX1, 100 + randomX1, 450), Quaternion.identity);
		EnemyFighterScript JupiterShuttleRightScr = (EnemyFighterScript)JupiterShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleRightScr.EnemyType = 0;
		JupiterShuttleRightScr.BulletDamage = 10f;
		JupiterShuttleRightScr.BulletFR = 0.8f;
		JupiterShuttleRightScr.BulletSpeed = 250f;
		JupiterShuttleRightScr.EnemyFighterSpeed = 16f;
		JupiterShuttleRightScr.EnemyFighterMobility = 0.03f;
		JupiterShuttleRightScr.MaxHealth = 120;
		JupiterShuttleRightScr.EnemyFighterCurrentSpeed = JupiterShuttleRightScr.EnemyFighterSpeed;
		JupiterShuttleRightScr.EnemyFighterCurrentMobility = JupiterShuttleRightScr.EnemyFighterMobility;
		JupiterShuttleRightScr.HealthCurrent = JupiterShuttleRightScr.MaxHealth;
		GameObject JupiterShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.position + new Vector3 (randomX1, 70 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterShuttleMidScr = (EnemyFighterScript)JupiterShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterShuttleMidScr.EnemyType = 0;
		JupiterShuttleMidScr.BulletDamage = 10f;
		JupiterShuttleMidScr.BulletFR = 0.8f;
		JupiterShuttleMidScr.BulletSpeed = 250f;
		JupiterShuttleMidScr.EnemyFighterSpeed = 16f;
		JupiterShuttleMidScr.EnemyFighterMobility = 0.03f;
		JupiterShuttleMidScr.MaxHealth = 120;
		JupiterShuttleMidScr.EnemyFighterCurrentSpeed = JupiterShuttleMidScr.EnemyFighterSpeed;
		JupiterShuttleMidScr.EnemyFighterCurrentMobility = JupiterShuttleMidScr.EnemyFighterMobility;
		JupiterShuttleMidScr.HealthCurrent = JupiterShuttleMidScr.MaxHealth;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Fighters with 200 health, shield 10 and damage 15, worth 1200 each in mission 13.
	/// </summary>
	void JupiterMission5FighterWave(){
		float randomX1 = Random.Range (-100, 100);
		GameObject JupiterFighterLeft = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (50f + randomX1, randomX1, 500), Quaternion.identity);
		EnemyFighterScript JupiterFighterLeftScr = (EnemyFighterScript)JupiterFighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterLeftScr.EnemyType = 1;
		JupiterFighterLeftScr.BulletDamage = 15f;
		JupiterFighterLeftScr.BulletFR = 0.6f;
		JupiterFighterLeftScr.BulletSpeed = 250f;
		JupiterFighterLeftScr.EnemyFighterSpeed = 15f;
		JupiterFighterLeftScr.EnemyFighterMobility = 0.02f;
		JupiterFighterLeftScr.MaxHealth = 200;
		JupiterFighterLeftScr.EnemyFighterCurrentSpeed = JupiterFighterLeftScr.EnemyFighterSpeed;
		JupiterFighterLeftScr.EnemyFighterCurrentMobility = JupiterFighterLeftScr.EnemyFighterMobility;
		JupiterFighterLeftScr.HealthCurrent = JupiterFighterLeftScr.MaxHealth;
		JupiterFighterLeftScr.ShieldHP = 10;
		GameObject JupiterFighterRight = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (-50f + randomX1, randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterRightScr = (EnemyFighterScript)JupiterFighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterRightScr.EnemyType = 1;
		JupiterFighterRightScr.BulletDamage = 15f;
		JupiterFighterRightScr.BulletFR = 0.6f;
		JupiterFighterRightScr.BulletSpeed = 250f;
		JupiterFighterRightScr.EnemyFighterSpeed = 15f;
		JupiterFighterRightScr.EnemyFighterMobility = 0.02f;
		JupiterFighterRightScr.MaxHealth = 200;
		JupiterFighterRightScr.EnemyFighterCurrentSpeed = JupiterFighterRightScr.EnemyFighterSpeed;
		JupiterFighterRightScr.EnemyFighterCurrentMobility = JupiterFighterRightScr.EnemyFighterMobility;
		JupiterFighterRightScr.HealthCurrent = JupiterFighterRightScr.MaxHealth;
		JupiterFighterRightScr.ShieldHP = 10;
		GameObject JupiterFighterMid = Instantiate (Enemy [1], MainPlayer.transform.position + new Vector3 (randomX1, -30 + randomX1, 550), Quaternion.identity);
		EnemyFighterScript JupiterFighterMidScr = (EnemyFighterScript)JupiterFighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
		JupiterFighterMidScr.EnemyType = 1;
		JupiterFighterMidScr.BulletDamage = 15f;
		JupiterFighterMidScr.BulletFR = 0.6f;
		JupiterFighterMidScr.BulletSpeed = 250f;
		JupiterFighterMidScr.EnemyFighterSpeed = 15f;
		JupiterFighterMidScr.EnemyFighterMobility = 0.02f;
		JupiterFighterMidScr.MaxHealth = 200;
		JupiterFighterMidScr.EnemyFighterCurrentSpeed = JupiterFighterMidScr.EnemyFighterSpeed;
		JupiterFighterMidScr.EnemyFighterCurrentMobility = JupiterFighterMidScr.EnemyFighterMobility;
		JupiterFighterMidScr.HealthCurrent = JupiterFighterMidScr.MaxHealth;
		JupiterFighterMidScr.ShieldHP = 10;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Battleship with damage 20, speed 11 and health 1600, stored in Battleship1. Killing it
	/// without the rocket adds 15000.
	/// </summary>
	void JupiterMission5BattleShip(){
		GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 200f, 700), Quaternion.identity);
		EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
		BattleShipScr.EnemyType = 4;
		BattleShipScr.BulletDamage = 20f;
		BattleShipScr.BulletFR = 1f;
		BattleShipScr.BulletSpeed = 250f;
		BattleShipScr.EnemyFighterSpeed = 11f;
		BattleShipScr.EnemyFighterMobility = 0.015f;
		BattleShipScr.ShieldHP = 80f;
		BattleShipScr.MaxHealth = 1600;
		BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
		BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
		BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
		Battleship1 = BattleShipScr.gameObject;
		MainPlayerScr.FindEnemies ();
	}

	/// <summary>
	/// Mission 16 with skybox 3. The mothership is placed at the fixed world point (0, 0, 5000),
	/// whatever the player's position. Fighter and shuttle waves repeat every 45 s and battleships
	/// every 100 s. DeathCounter has no branch for 16, so kills here do not call GameFinished
	/// themselves.
	/// </summary>
	void FinalStrike(){
		RenderSettings.skybox = skybox [3];
		GameObject MotherShip = Instantiate (MotherShipPrefab, new Vector3(0, 0, 5000), Quaternion.identity);
		InvokeRepeating ("FinalStrikeFighterWave",10, 45);
		InvokeRepeating ("FinalStrikeShuttleWave",20, 45);
		InvokeRepeating ("FinalStrikeBattleShip",30, 100);
	} 

	/// <summary>
	/// Same formation and stats as the tutorial fighter wave, but with fixed damage 10 that does
	/// not grow with OverTimeUpgrade, and a pauseOn check.
	/// </summary>
	void FinalStrikeFighterWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject FighterLeft = Instantiate (Enemy [1], MainPlayer.transform.TransformPoint (50f + randomX1, 20f + randomX1, 700), Quaternion.identity);
			EnemyFighterScript FighterLeftScr = (EnemyFighterScript)FighterLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			FighterLeftScr.EnemyType = 1;
			FighterLeftScr.BulletDamage = 10f;
			FighterLeftScr.BulletFR = 0.5f;
			FighterLeftScr.BulletSpeed = 250;
			FighterLeftScr.EnemyFighterSpeed = 16f;
			FighterLeftScr.EnemyFighterMobility = 0.028f;
			FighterLeftScr.MaxHealth = 100;
			FighterLeftScr.EnemyFighterCurrentSpeed = FighterLeftScr.EnemyFighterSpeed;
			FighterLeftScr.EnemyFighterCurrentMobility = FighterLeftScr.EnemyFighterMobility;
			FighterLeftScr.HealthCurrent = FighterLeftScr.MaxHealth;
			FighterLeftScr.ShieldHP = 10;
			GameObject FighterRight = Instantiate (Enemy [1], MainPlayer.transform.TransformPoint (-50 + randomX1, 20f + randomX1, 650), Quaternion.identity);
			EnemyFighterScript FighterRightScr = (EnemyFighterScript)FighterRight.GetComponentInChildren (typeof(EnemyFighterScript));
			FighterRightScr.EnemyType = 1;
			FighterRightScr.BulletDamage = 10f;
			FighterRightScr.BulletFR = 0.5f;
			FighterRightScr.BulletSpeed = 250;
			FighterRightScr.EnemyFighterSpeed = 16f;
			FighterRightScr.EnemyFighterMobility = 0.028f;
			FighterRightScr.MaxHealth = 100;
			FighterRightScr.EnemyFighterCurrentSpeed = FighterRightScr.EnemyFighterSpeed;
			FighterRightScr.EnemyFighterCurrentMobility = FighterRightScr.EnemyFighterMobility;
			FighterRightScr.HealthCurrent = FighterRightScr.MaxHealth;
			FighterRightScr.ShieldHP = 10;
			GameObject FighterMid = Instantiate (Enemy [1], MainPlayer.transform.TransformPoint (randomX1, -20f + randomX1, 750), Quaternion.identity);
			EnemyFighterScript FighterMidScr = (EnemyFighterScript)FighterMid.GetComponentInChildren (typeof(EnemyFighterScript));
			FighterMidScr.EnemyType = 1;
			FighterMidScr.BulletDamage = 10f;
			FighterMidScr.BulletFR = 0.5f;
			FighterMidScr.BulletSpeed = 250;
			FighterMidScr.EnemyFighterSpeed = 16f;
			FighterMidScr.EnemyFighterMobility = 0.028f;
			FighterMidScr.ShieldHP = 10;
			FighterMidScr.MaxHealth = 100;
			FighterMidScr.EnemyFighterCurrentSpeed = FighterMidScr.EnemyFighterSpeed;
			FighterMidScr.EnemyFighterCurrentMobility = FighterMidScr.EnemyFighterMobility;
			FighterMidScr.HealthCurrent = FighterMidScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 3;
		}
	}

	/// <summary>
	/// Same as the tutorial shuttle wave, with fixed damage 5 and a pauseOn check. Adds 3 to
	/// EnemyNr.
	/// </summary>
	void FinalStrikeShuttleWave(){
		if (!pauseOn) {
			float randomX1 = Random.Range (-100, 100);
			GameObject ShuttleLeft = Instantiate (Enemy [0], MainPlayer.transform.TransformPoint (50f + randomX1, 20f + randomX1, 700), Quaternion.identity);
			EnemyFighterScript ShuttleLeftScr = (EnemyFighterScript)ShuttleLeft.GetComponentInChildren (typeof(EnemyFighterScript));
			ShuttleLeftScr.EnemyType = 0;
			ShuttleLeftScr.BulletDamage = 5f;
			ShuttleLeftScr.BulletFR = 0.4f;
			ShuttleLeftScr.BulletSpeed = 250;
			ShuttleLeftScr.EnemyFighterSpeed = 20f;
			ShuttleLeftScr.EnemyFighterMobility = 0.03f;
			ShuttleLeftScr.MaxHealth = 50;
			ShuttleLeftScr.EnemyFighterCurrentSpeed = ShuttleLeftScr.EnemyFighterSpeed;
			ShuttleLeftScr.EnemyFighterCurrentMobility = ShuttleLeftScr.EnemyFighterMobility;
			ShuttleLeftScr.HealthCurrent = ShuttleLeftScr.MaxHealth;
			GameObject ShuttleRight = Instantiate (Enemy [0], MainPlayer.transform.TransformPoint (-50 + randomX1, 20f + randomX1, 650), Quaternion.identity);
			EnemyFighterScript ShuttleRightScr = (EnemyFighterScript)ShuttleRight.GetComponentInChildren (typeof(EnemyFighterScript));
			ShuttleRightScr.EnemyType = 0;
			ShuttleRightScr.BulletDamage = 5f;
			ShuttleRightScr.BulletFR = 0.4f;
			ShuttleRightScr.BulletSpeed = 250;
			ShuttleRightScr.EnemyFighterSpeed = 20f;
			ShuttleRightScr.EnemyFighterMobility = 0.03f;
			ShuttleRightScr.MaxHealth = 50;
			ShuttleRightScr.EnemyFighterCurrentSpeed = ShuttleRightScr.EnemyFighterSpeed;
			ShuttleRightScr.EnemyFighterCurrentMobility = ShuttleRightScr.EnemyFighterMobility;
			ShuttleRightScr.HealthCurrent = ShuttleRightScr.MaxHealth;
			GameObject ShuttleMid = Instantiate (Enemy [0], MainPlayer.transform.TransformPoint (randomX1, -20f + randomX1, 750), Quaternion.identity);
			EnemyFighterScript ShuttleMidScr = (EnemyFighterScript)ShuttleMid.GetComponentInChildren (typeof(EnemyFighterScript));
			ShuttleMidScr.EnemyType = 0;
			ShuttleMidScr.BulletDamage = 5f;
			ShuttleMidScr.BulletFR = 0.4f;
			ShuttleMidScr.BulletSpeed = 250;
			ShuttleMidScr.EnemyFighterSpeed = 20f;
			ShuttleMidScr.EnemyFighterMobility = 0.03f;
			ShuttleMidScr.MaxHealth = 50;
			ShuttleMidScr.EnemyFighterCurrentSpeed = ShuttleMidScr.EnemyFighterSpeed;
			ShuttleMidScr.EnemyFighterCurrentMobility = ShuttleMidScr.EnemyFighterMobility;
			ShuttleMidScr.HealthCurrent = ShuttleMidScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 3;
		}
	}

	/// <summary>
	/// Faster than the other battleships at 18, with damage 50. It is not stored for RocketLaunch,
	/// and GameOver pays 30000 per battleship in mission 16.
	/// </summary>
	void FinalStrikeBattleShip(){
		if (!pauseOn) {
			GameObject BattleShip = Instantiate (Enemy [4], MainPlayer.transform.TransformPoint (50f, 20f, 700), Quaternion.identity);
			EnemyFighterScript BattleShipScr = (EnemyFighterScript)BattleShip.GetComponentInChildren (typeof(EnemyFighterScript));
			BattleShipScr.EnemyType = 4;
			BattleShipScr.BulletDamage = 50f;
			BattleShipScr.BulletFR = 1f;
			BattleShipScr.BulletSpeed = 250;
			BattleShipScr.EnemyFighterSpeed = 18f;
			BattleShipScr.EnemyFighterMobility = 0.02f;
			BattleShipScr.ShieldHP = 80f;
			BattleShipScr.MaxHealth = 1500;
			BattleShipScr.EnemyFighterCurrentSpeed = BattleShipScr.EnemyFighterSpeed;
			BattleShipScr.EnemyFighterCurrentMobility = BattleShipScr.EnemyFighterMobility;
			BattleShipScr.HealthCurrent = BattleShipScr.MaxHealth;
			MainPlayerScr.FindEnemies ();
			EnemyNr += 1;
		}
	}

	/// <summary>
	/// Takes the dead ship's type code from the caller. It lowers EnemyNr, raises the session and
	/// lifetime counters for that type, then tests the current mission's quota. Quotas use exact
	/// equality, which works because each scripted mission spawns exactly those numbers.
	/// GameFinished is delayed 2 s, and the IsInvoking check stops a kill inside that window from
	/// scheduling it a second time.
	/// </summary>
	public void DeathCounter(int enemyType){
		EnemyNr -= 1;
		if (enemyType == 0) {
			ShuttleDestroyed += 1;
			AllShuttleDestroyed += 1;
		}
		if (enemyType == 1) {
			FighterDestroyed += 1;
			AllFighterDestroyed += 1;
		}
		if (enemyType == 2) {
			LCruiserDestroyed += 1;
			AllLCruiserDestroyed += 1;
		}
		if (enemyType == 3) {
			HCruiserDestroyed += 1;
			AllHCruiserDestroyed += 1;
		}
		if (enemyType == 4) {
			BattleShipDestroyed += 1;
			AllBattleshipDestroyed += 1;
		}
		// Code 5 changes no destroyed counter, yet it still lowers EnemyNr and raises
		// TotalDestroyed below.
		if (enemyType == 5) {
			BomberThrough += 1;
		}
		TotalDestroyed += 1;
		// Mission 1: the eighth shuttle kill schedules GameFinished.
		if (MissionChosen == 1 && ShuttleDestroyed == 8 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		if (MissionChosen == 2 && FighterDestroyed == 6 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		// Here the Mission3Completed flag is written on the qualifying kill even when GameFinished
		// is already pending. The IsInvoking check guards only the scheduling.
		if (MissionChosen == 3 && FighterDestroyed == 4 && LCruiserDestroyed == 1) {
			if(!IsInvoking("GameFinished")){Invoke ("GameFinished",2f);}
			CryptoPlayerPrefsX.SetBool ( "Mission3Completed" , true );
		}
		if (MissionChosen == 5 && FighterDestroyed == 12 && LCruiserDestroyed == 3 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		// Examples: 15 shot and 3 through make 18 and win, as do 16 shot and 2 through. A fourth
		// bomber through fails the next test and calls EndMenu without the completion flag being
		// set.
		if (MissionChosen == 6 && ShuttleDestroyed >= 15 && BomberThrough <= 3 && ShuttleDestroyed + BomberThrough == 18 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		if (MissionChosen == 6 && BomberThrough > 3) {
			MainPlayerScr.EndMenu ();
		}
		// Mission 7 needs 9 shuttles, 6 fighters and 1 heavy cruiser, and also writes
		// Mission7Completed.
		if (MissionChosen == 7 && ShuttleDestroyed == 9 && FighterDestroyed == 6 && HCruiserDestroyed == 1) {
			if(!IsInvoking("GameFinished")){Invoke ("GameFinished",2f);}
			CryptoPlayerPrefsX.SetBool ( "Mission7Completed" , true );
		}
		// Mission 9's quota of 15 fighters, 2 light cruisers and 1 heavy cruiser equals everything
		// that mission spawns.
		if (MissionChosen == 9 && FighterDestroyed == 15 && LCruiserDestroyed == 2 && HCruiserDestroyed == 1 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		if (MissionChosen == 10 && FighterDestroyed == 15 && ShuttleDestroyed == 15 && HCruiserDestroyed == 2 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		// The rocket is scheduled when the last small ship dies before the battleship. If the
		// battleship dies first, the next branch completes the mission on the final small-ship
		// kill and no rocket is scheduled.
		if (MissionChosen == 11 && FighterDestroyed == 15 && ShuttleDestroyed == 15 && BattleShipDestroyed == 0) {
			Invoke ("RocketLaunch", 5f);
		}
		if (MissionChosen == 11 && FighterDestroyed == 15 && ShuttleDestroyed == 15 && BattleShipDestroyed == 1) {
			if(!IsInvoking("GameFinished")){Invoke ("GameFinished",2f);}
			CryptoPlayerPrefsX.SetBool ( "Mission11Completed" , true );
		}
		// Mission 13 follows the same rocket and completion pattern as mission 11.
		if (MissionChosen == 13 && FighterDestroyed == 15 && ShuttleDestroyed == 15 && BattleShipDestroyed == 0) {
			Invoke ("RocketLaunch", 5f);
		}
		if (MissionChosen == 13 && FighterDestroyed == 15 && ShuttleDestroyed == 15 && BattleShipDestroyed == 1 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		// Mission 14 uses the same rocket pattern with quotas of 24 shuttles and 12 fighters.
		if (MissionChosen == 14 && ShuttleDestroyed == 24 && FighterDestroyed == 12 && BattleShipDestroyed == 0) {
			Invoke ("RocketLaunch", 5f);
		}
		if (MissionChosen == 14 && ShuttleDestroyed == 24 && FighterDestroyed == 12 && BattleShipDestroyed == 1 && !IsInvoking("GameFinished")) {
			Invoke ("GameFinished",2f);
		}
		// RocketLaunch acts on whichever of Battleship1 and Battleship2 still exists. The
		// completion branch below needs both battleships destroyed and also writes CanPlayFinal
		// and Mission14Completed.
		if (MissionChosen == 15 && ShuttleDestroyed == 36 && BattleShipDestroyed != 2) {
			Invoke ("RocketLaunch", 5f);
		}
		if (MissionChosen == 15 && ShuttleDestroyed == 36 && BattleShipDestroyed == 2) {
			if(!IsInvoking("GameFinished")){Invoke ("GameFinished",2f);}
			CryptoPlayerPrefsX.SetBool ( "CanPlayFinal" , true );
			CryptoPlayerPrefsX.SetBool ( "Mission14Completed" , true );
		}
	}

	/// <summary>
	/// Runs 2 s after a quota is met. The title sprite and MissionCompleted are set before EndMenu,
	/// so any code reached from that call already sees a win. The unlock level rises by one only
	/// when this mission is above it and is not 4, 8, 12 or 15. Example: with MissionsAvailable 2,
	/// finishing mission 3 stores 3, while replaying mission 2 leaves it at 3.
	/// </summary>
	public void GameFinished(){
		EndMenuTitle.GetComponent<Image> ().overrideSprite = MissionCompletedSprite;
		MissionCompleted = true;
		MainPlayerScr.EndMenu ();
		if (missionAvailable < MissionChosen) {
			if (MissionChosen != 4 && MissionChosen != 8 && MissionChosen != 12 && MissionChosen != 15) {
				missionAvailable += 1;
				CryptoPlayerPrefs.SetInt ("MissionsAvailable", missionAvailable);
			}
			// The parameterless CancelInvoke stops every pending Invoke on this component,
			// including waves and Clock. It runs only inside the unlock branch, so a replayed
			// mission keeps its schedules running.
			CancelInvoke ();
		}
	}

	/// <summary>
	/// The body runs once per scene because of GameOverOnlyOnce. It stops pending invokes, reads
	/// saved Money, prices the chosen mission's kills and adds the completion bonus if
	/// MissionCompleted is set. It then fills the three texts, plays the result clip and saves
	/// money and lifetime tallies.
	/// </summary>
	public void GameOver(){
		if (GameOverOnlyOnce) {
			CancelInvoke ();
			int moneyamount = CryptoPlayerPrefs.GetInt ("Money");
			int missionMoney = 0;
		//END MENU ENEMIES DESTROYED LOGIC
			if (MissionChosen == 0) {
				ReplayButton.SetActive (false);
				missionMoney = 7000;
			}
			// Example: eight shuttles and a win give 800 + 2000 = 2800.
			if (MissionChosen == 1) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (ShuttleDestroyed * 100).ToString () + " Cr.";
				missionMoney = ShuttleDestroyed * 100;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "2000 Cr.";
					missionMoney += 2000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: six fighters and a win give 900 + 3000 = 3900.
			if (MissionChosen == 2) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 150).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 150;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "3000 Cr.";
					missionMoney += 3000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: four fighters and one cruiser with a win give 600 + 400 + 4000 = 5000.
			if (MissionChosen == 3) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 150 + LCruiserDestroyed * 400).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 150 + LCruiserDestroyed * 400;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "4000 Cr.";
					missionMoney += 4000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// The endless missions 4, 8 and 12 show a bonus of 0 and pay only for kills. Example:
			// 10 shuttles, 6 fighters and 2 cruisers in mission 4 pay 6000 + 6000 + 2800 = 14800.
			if (MissionChosen == 4) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (ShuttleDestroyed * 600 + FighterDestroyed * 1000 + LCruiserDestroyed * 1400).ToString () + " Cr.";
				missionMoney = ShuttleDestroyed * 600 + FighterDestroyed * 1000 + LCruiserDestroyed * 1400;
				MissionCompleteText.GetComponent<Text> ().text = "0 Cr.";
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: the full 12 fighters and 3 cruisers with a win give 6000 + 3000 + 5000 =
			// 14000.
			if (MissionChosen == 5) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 500 + LCruiserDestroyed * 1000).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 500 + LCruiserDestroyed * 1000;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "5000 Cr.";
					missionMoney += 5000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Bombers that got through earn nothing. Example: 15 shot and a win give 7500 + 7500 =
			// 15000.
			if (MissionChosen == 6) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (ShuttleDestroyed * 500).ToString () + " Cr.";
				missionMoney = ShuttleDestroyed * 500;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "7500 Cr.";
					missionMoney += 7500;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: the full quota with a win gives 3600 + 3600 + 2000 + 10000 = 19200.
			if (MissionChosen == 7) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (ShuttleDestroyed * 400 + FighterDestroyed * 600 + HCruiserDestroyed * 2000).ToString () + " Cr.";
				missionMoney = ShuttleDestroyed * 400 + FighterDestroyed * 600 + HCruiserDestroyed * 2000;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "10000 Cr.";
					missionMoney += 10000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			if (MissionChosen == 8) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (ShuttleDestroyed * 800 + FighterDestroyed * 1200 + HCruiserDestroyed * 2200).ToString () + " Cr.";
				missionMoney = ShuttleDestroyed * 800 + FighterDestroyed * 1200 + HCruiserDestroyed * 2200;
				MissionCompleteText.GetComponent<Text> ().text = "0 Cr.";
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: 15 fighters, 2 light cruisers and 1 heavy cruiser with a win give 9000 +
			// 2000 + 2000 + 25000 = 38000.
			if (MissionChosen == 9) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 600 + LCruiserDestroyed * 1000 + HCruiserDestroyed * 2000).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 600 + LCruiserDestroyed * 1000 + HCruiserDestroyed * 2000;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "25000 Cr.";
					missionMoney += 25000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: the full quota with a win gives 9000 + 6000 + 4000 + 30000 = 49000.
			if (MissionChosen == 10) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 600 + ShuttleDestroyed * 400 + HCruiserDestroyed * 2000).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 600 + ShuttleDestroyed * 400 + HCruiserDestroyed * 2000;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "30000 Cr.";
					missionMoney += 30000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// The battleship is left out of EnemiesDestroyedText. Its 10000 is paid only if it was
			// destroyed without the rocket, and it shows up in MissionCompleteText through
			// BattleshipMoney. Example: a win without the rocket gives 15000 + 10000 + 35000 =
			// 60000, with a bonus text of 45000.
			if (MissionChosen == 11) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 600 + ShuttleDestroyed * 400).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 600 + ShuttleDestroyed * 400;
				if (RocketForBattleShip == false && BattleShipDestroyed != 0) {
					missionMoney += 10000;
					BattleshipMoney += 10000;
				}
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = (BattleshipMoney + 35000).ToString () + " Cr.";
					missionMoney += 35000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			if (MissionChosen == 12) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 1400 + ShuttleDestroyed * 1200 + HCruiserDestroyed * 3400).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 1400 + ShuttleDestroyed * 1200 + HCruiserDestroyed * 3400;
				MissionCompleteText.GetComponent<Text> ().text = "0 Cr.";
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Example: 15 fighters and 15 shuttles with a battleship kill and no rocket give 18000
			// + 15000 + 15000 + 35000 = 83000.
			if (MissionChosen == 13) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 1200 + ShuttleDestroyed * 1000).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 1200 + ShuttleDestroyed * 1000;		
				if (RocketForBattleShip == false && BattleShipDestroyed != 0) {
					missionMoney += 15000;
					BattleshipMoney += 15000;
				}
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = (BattleshipMoney + 35000).ToString () + " Cr.";
					missionMoney += 35000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// The 25000 battleship bonus here depends on a win rather than on BattleShipDestroyed.
			// Example: a win without the rocket gives 21600 + 28800 + 25000 + 45000 = 120400.
			if (MissionChosen == 14) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 1800 + ShuttleDestroyed * 1200).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 1800 + ShuttleDestroyed * 1200;		
				if (RocketForBattleShip == false) {
					if (MissionCompleted) {
						missionMoney += 25000;
						BattleshipMoney += 25000;
					}
				}
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = (BattleshipMoney + 45000).ToString () + " Cr.";
					missionMoney += 45000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// There are two separate battleship bonuses. The first needs at least one battleship
			// kill and no rocket at Battleship1; the second needs both kills and no rocket at
			// Battleship2. Example: a win with both bonuses gives 72000 + 50000 + 55000 = 177000,
			// with a bonus text of 105000.
			if (MissionChosen == 15) {
				missionMoney = ShuttleDestroyed * 2000;		
				if(RocketForBattleShip == false && BattleShipDestroyed != 0){
					missionMoney += 25000;
					BattleshipMoney += 25000;
				}
				if(RocketForBattleShip2 == false && BattleShipDestroyed == 2){
					missionMoney += 25000;
					BattleshipMoney += 25000;
				}
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = (BattleshipMoney + 55000).ToString () + " Cr.";
					missionMoney += 55000;
				}
				EnemiesDestroyedText.GetComponent<Text> ().text = (ShuttleDestroyed * 2000).ToString () + " Cr.";
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// Battleships count 30000 each in the kill total. Example: 10 fighters, 8 shuttles and
			// 1 battleship give 30000 + 20000 + 30000 = 80000, plus 300000 if GameFinished has set
			// MissionCompleted.
			if (MissionChosen == 16) {
				EnemiesDestroyedText.GetComponent<Text> ().text = (FighterDestroyed * 3000 + ShuttleDestroyed * 2500 + BattleShipDestroyed * 30000).ToString () + " Cr.";
				missionMoney = FighterDestroyed * 3000 + ShuttleDestroyed * 2500 + BattleShipDestroyed * 30000;
				if (MissionCompleted) {
					MissionCompleteText.GetComponent<Text> ().text = "300000 Cr.";
					missionMoney += 300000;
				}
				TotalText.GetComponent<Text> ().text = missionMoney.ToString () + " Cr.";
			}
			// EndGameClip needs two entries: index 0 for a win and index 1 otherwise.
			if (MissionCompleted) {
				EndGameWords.clip = EndGameClip [0];
				EndGameWords.Play ();
			}
			if (!MissionCompleted) {
				EndGameWords.clip = EndGameClip [1];
				EndGameWords.Play ();
			}
			// Money read at the top is written back here with this mission's pay added. Lifetime
			// tallies raised by DeathCounter during play are saved only now, so a session that
			// never reaches GameOver keeps none of them.
			moneyamount += missionMoney;
			TotalMoneyEarned += missionMoney;
			CryptoPlayerPrefs.SetInt ("Money", moneyamount);
			CryptoPlayerPrefs.SetInt ("AllShuttleDestroyed", AllShuttleDestroyed);
			CryptoPlayerPrefs.SetInt ("AllFighterDestroyed", AllFighterDestroyed);
			CryptoPlayerPrefs.SetInt ("AllLCruiserDestroyed", AllLCruiserDestroyed);
			CryptoPlayerPrefs.SetInt ("AllHCruiserDestroyed", AllHCruiserDestroyed);
			CryptoPlayerPrefs.SetInt ("AllBattleshipDestroyed", AllBattleshipDestroyed);
			CryptoPlayerPrefs.SetInt ("TotalMoneyEarned", TotalMoneyEarned);
			CryptoPlayerPrefs.SetInt ("TimePlaying", TimePlaying);
			// Cleared after saving, so later calls skip the body and pay nothing more.
			GameOverOnlyOnce = false;
		}
	}

	/// <summary>
	/// Called from outside. While set, the repeating spawners of missions 4, 8, 12 and 16 skip
	/// their spawn but stay scheduled; one-shot waves and the tutorial waves still spawn.
	/// </summary>
	public void PauseOn(){
		pauseOn = true;
	}

	/// <summary>
	/// Lets the paused repeating spawners create ships again from their next scheduled call. Calls
	/// skipped during the pause are not made up.
	/// </summary>
	public void PauseOff(){
		pauseOn = false;
	}
}
