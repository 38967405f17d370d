/*
 * Flies the player's fighter in a VR scene by turning the head-tracked camera's rotation into ship
 * steering, auto-firing the guns at enemies ahead, and locking missiles onto mothership generators
 * and then onto the mothership itself. Start loads the saved fighter and weapon choices, derives
 * speed, mobility and health, spawns the fighter model and collects tagged scene objects;
 * CheckForMs, FindEnemies and the once-a-second SortingEnemies refresh those lookups later. Update
 * places the HUD markers and the off-screen enemy arrow, FixedUpdate does steering, lock-on timing
 * and starting or stopping the repeating Shooting0 to Shooting7 calls, and ApplyDamage drains
 * health and triggers death. Pause, game-over and gaze-driven menu buttons all switch PauseMenuOn
 * and notify every object carrying the pause tags, so those objects freeze and resume together.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.VR;
using System;
using System.Linq;
using OmniVirt;


public class MainPlayerScript : MonoBehaviour {

	/// <summary>
	/// Advert object created in Start; its status callback OnAdStatusChanged is what finally leaves
	/// the scene after the exit button.
	/// </summary>
	public VRAd vrAd;
	/// <summary>
	/// Set only by the exit button, so an advert that fails to load before the player asks to exit
	/// does not trigger a scene change.
	/// </summary>
	bool AdShown;
	
	/// <summary>
	/// Moved onto the matching gun's position in Start; index i pairs with MainFighterGun[i] after
	/// sorting.
	/// </summary>
	public GameObject[] GunHolder;
	/// <summary>
	/// One source per gun slot; Start sets each pitch from that slot's weapon level.
	/// </summary>
	public AudioSource[] GunShotSource;
	/// <summary>
	/// The Shooting methods pick index 0 or 1 for weapon levels below 3 and index 3 or 4 for higher
	/// levels, because the integer Random.Range excludes its upper bound.
	/// </summary>
	public AudioClip[] GunShotClip;
	/// <summary>
	/// Counter-rotated once by the inverse of the first non-zero camera pose, so the player's
	/// starting head direction becomes straight ahead.
	/// </summary>
	public GameObject CameraHolder;

	MissionScript missionScript;



	/// <summary>
	/// Carries the MissionScript that receives pause, game-over and finish notices.
	/// </summary>
	public GameObject Ms;
	public GameObject Explosion;

	public Material PointerLineMat;

	/// <summary>
	/// Bullet prefabs indexed by weapon level, the same index used for WeaponSelected.
	/// </summary>
	public Rigidbody[] FighterBullet;
	/// <summary>
	/// Saved colour index per fighter, used to pick from ColorMaterial for the spawned body.
	/// </summary>
	int[] FighterColorATM;

	public GameObject EnemyFighter;

    public Camera MainCamera;
    public GameObject MainPlayer;
    public Quaternion PrimaryRotation;
    public GameObject lookRotation;

	/// <summary>
	/// Fighter prefabs indexed by FighterSelected, which the five-entry stat tables limit to 0 to
	/// 4.
	/// </summary>
	public GameObject[] MainFighterAll;
	/// <summary>
	/// Parent of the spawned model; FixedUpdate writes its local rotation to give the visual
	/// banking tilt.
	/// </summary>
	public GameObject MainFighter;
	/// <summary>
	/// Found by tag after the model is spawned; it is the aim reference for the crosshair, guns and
	/// missiles, and is hidden on death.
	/// </summary>
	GameObject FighterBody;
	/// <summary>
	/// Running steering angles built from the camera pose; only their change between physics steps
	/// is applied to the ship.
	/// </summary>
	float XRotation, YRotation, ZRotation;
    public float MainPlayerSpeed;
    public float MainPlayerMobility;
	/// <summary>
	/// Per-fighter stat tables of five entries each, indexed by FighterSelected and scaled in
	/// Start.
	/// </summary>
	float[] MainPlayerMobilitySelect;
	float[] MainPlayerSpeedSelect;

	/// <summary>
	/// Enemy-tagged objects; after SortingEnemies index 0 is the one nearest MainFighter, which the
	/// fallback auto-target uses.
	/// </summary>
	GameObject[] AutoFireBox;
	/// <summary>
	/// Colliders taken from the enemy objects, raycast each physics step to decide whether the nose
	/// points at an enemy.
	/// </summary>
	BoxCollider[] AutoFireBoxColliders;

	/// <summary>
	/// Gun mount objects sorted by MainFighterGunSorter so that slot i matches
	/// FighterSelectedInfo[i], GunHolder[i] and the method Shooting{i}.
	/// </summary>
	public GameObject[] MainFighterGun;

	float[] MainPlayerHealthSelect;
	/// <summary>
	/// MainPlayerHealth is the maximum; the current value is kept clamped between 0 and that
	/// maximum by ApplyDamage.
	/// </summary>
	float MainPlayerHealth, MainPlayerHealthCurrent;

	public bool AutoShooting;


	/// <summary>
	/// Indexed by weapon level 0 to 5: y is the repeat interval in seconds, z times 300 is bullet
	/// speed, and x truncated to an int is the damage handed to each bullet.
	/// </summary>
	Vector3[] WeaponSelected;//Damage, FireRate, Speed
	int FighterSelected;
	/// <summary>
	/// Weapon level per gun slot; any value of 6 or more means the slot has no weapon, and every
	/// loop over slots skips it.
	/// </summary>
	int[] FighterSelectedInfo;

	/// <summary>
	/// Body colour materials, chosen by the saved FighterColorATM entry for the selected fighter.
	/// </summary>
	public Material[] ColorMaterial;



    /// <summary>
    /// Crosshair kept 6.8 units from the camera along the line to the point the ship's nose is
    /// aimed at.
    /// </summary>
    public GameObject MainPointer;

	/// <summary>
	/// Enemy fighter shown by the locator; taken from an auto-fire box hit, or from the nearest
	/// enemy after one second without one.
	/// </summary>
	GameObject CurrentTarget;
	/// <summary>
	/// Copied from the enemy's Health each time the target is assigned and used directly as the
	/// health bar's width fraction.
	/// </summary>
	float CurrentTargetHealth;
	public GameObject EnemyLocator;
	public GameObject EnemyLocatorHealthBar;
	/// <summary>
	/// Line drawn from the crosshair to a point 5 units ahead of the view centre, its texture
	/// scrolled to animate it.
	/// </summary>
	public LineRenderer PointerArrow;

	/// <summary>
	/// Texture offset for the pointer line; it decreases faster the longer the line is.
	/// </summary>
	float offset;

	public GameObject EnemyLocatorTarget;
	/// <summary>
	/// Search light of the current target's fire box, used to place the target marker.
	/// </summary>
	GameObject AutoFireBoxLight;

	/// <summary>
	/// Generator objects and their box colliders; a null collider entry is skipped by the lock
	/// loop.
	/// </summary>
	GameObject[] MotherShipGenerators;
	BoxCollider[] MotherShipGeneratorsColliders;
	/// <summary>
	/// True during a physics step when the nose ray hits a lock target; it also suppresses the
	/// auto-fire raycasts in that step.
	/// </summary>
	bool LockingMissile;
    /// <summary>
    /// Seconds of continuous aim needed to launch a missile; the final beep tone starts one second
    /// earlier.
    /// </summary>
    float LockingTimer;
    /// <summary>
    /// Seconds the current lock target has been held; reset on launch, on switching targets or on
    /// looking away.
    /// </summary>
    float LockingCurrentTime;
	bool MissileFire;
	public Rigidbody Missile;

	/// <summary>
	/// Collider of the generator being locked, used to notice when the ray has left it.
	/// </summary>
	BoxCollider LockedCollider;
	GameObject MotherShip;
	/// <summary>
	/// Lock targets for the mothership phase, filled by FindEnemies once four generators are down.
	/// </summary>
	CapsuleCollider[] MotherShipCapsuleCollider;
	/// <summary>
	/// Read by FindEnemies; the mothership phase opens only when it equals exactly 4.
	/// </summary>
	public int GeneratorsDestroyed;
	/// <summary>
	/// Opens the mothership lock phase and its auto-target choice.
	/// </summary>
	bool CanDestroyMotherShip;
    MeshCollider LockedMotherShipCollider;
	/// <summary>
	/// The holder is placed toward the locked target; the inner pointer spins as a dial showing
	/// lock progress.
	/// </summary>
	public GameObject MissilePointer, MissilePointerHolder;
	/// <summary>
	/// Set when a lock target is chosen by aiming or by the one-second auto-target step.
	/// </summary>
	public bool MissileTargetSet;
	/// <summary>
	/// Object the missile pointer tracks; a destroyed target hides the pointer.
	/// </summary>
	public GameObject LockedTarget;
	/// <summary>
	/// Blocks all locking for two seconds after a launch, cleared by MissileDelayVoid.
	/// </summary>
	bool MissileDelay;

    /// <summary>
    /// Radar list rewritten once a second by SortingEnemies.
    /// </summary>
    public Text ProximityText;

    /// <summary>
    /// In-Game Menus
    /// </summary>
    bool FirstTimePlaying;
    /// <summary>
    /// While true, Update and FixedUpdate skip HUD, steering, locking and firing; both the pause
    /// menu and the end menu set it.
    /// </summary>
    bool PauseMenuOn;
    /// <summary>
    /// Pause gesture flags: a quick yaw one way and a quick yaw the other way within 1.5 seconds,
    /// followed by holding still, opens the pause menu.
    /// </summary>
    bool PauseLookLeft, PauseLookRight;
    /// <summary>
    /// Time since the first pause-gesture flag; after 1.5 seconds both flags are cleared.
    /// </summary>
    float PauseTimer;
	public GameObject PlayPanel, MainCanvas,EndGamePanel, PauseMenuPanel;
	bool gazedAt;
	public GameObject[] MenuButtons;
	public Sprite[] MenuButtonsImages;
	/// <summary>
	/// Seconds of gaze on a menu button before it activates, read from PlayerPrefs.
	/// </summary>
	float GazeTimer;
	/// <summary>
	/// Time without a current target; after one second the nearest enemy is taken.
	/// </summary>
	float autoTargetTimer;
	/// <summary>
	/// Time without a missile target; after one second a generator or the mothership is chosen.
	/// </summary>
	public float autoTargetMissileTimer;
    /// <summary>
    /// Health bar whose position and width ApplyDamage sets from the remaining health fraction.
    /// </summary>
    public GameObject HealthBar;
    /// <summary>
    /// Cleared once on death; most per-step work and the death sequence itself check it.
    /// </summary>
    bool PlayerAlive;
    /// <summary>
    /// External gate that can forbid the pause gesture.
    /// </summary>
    public bool CanPause;

	/// <summary>
	/// Distance ahead of the body at which all guns converge, never below 150.
	/// </summary>
	float gunAimDistance;


    /// <summary>
    ///Divert Fire Directly into the Middle Of Player Camera
    /// </summary>
    Quaternion CamRot;
	/// <summary>
	/// Makes the camera compensation and the CamRot capture happen only once.
	/// </summary>
	bool camFix; 


	/// <summary>
	/// Arrow placed on a circle around the view centre, shown only while the current target is 60
	/// degrees or more off the view direction.
	/// </summary>
	public GameObject EnemyLocationArrow;
	public GameObject EnemyLocationPlane;
	public GameObject EnemyLocationObject;
	/// <summary>
	/// Radius of that circle in the arrow's local space; Start sets it to 4.
	/// </summary>
	public float Radius;
	/// <summary>
	/// Arrow coordinates on the circle, computed in Update.
	/// </summary>
	float Y , X;


	/// <summary>
	/// Fixed world position of the mothership, set in Start to 5000 units along z.
	/// </summary>
	Vector3 MsPos;
	GameObject MsParent;
	/// <summary>
	/// Camera-to-MsPos distance, refreshed every frame; locking needs it below 800 and it scales
	/// the missile pointer.
	/// </summary>
	float MsDistance;
	/// <summary>
	/// True when MsDistance exceeds 800; the missile dial then spins and switches material.
	/// </summary>
	bool MsOutOfRange;

	/// <summary>
	/// Index 0 is the in-range pointer material and index 1 the out-of-range one.
	/// </summary>
	public Material[] MsPointerMaterial;
	/// <summary>
	/// True while material 0 is applied, so the swap is made once per change instead of every step.
	/// </summary>
	bool FarMaterial;
	/// <summary>
	/// Dial angle of the missile pointer in degrees.
	/// </summary>
	float rot;

	/// <summary>
	/// Stays false until the auto-target has once chosen the generator named Generator3.
	/// </summary>
	bool FirstMsTarget;



	/////////////////AUDIO/////////////

	public AudioSource ThemeMusic;
	/// <summary>
	/// Master-volume fade level; Update raises it to 1 over about a second, and pause or game over
	/// set it back to 0 so sound fades in again.
	/// </summary>
	float Volume;

	public AudioSource SoundClick;
	public AudioSource SoundClick1;
	public AudioClip[] ImpactClip;
	/// <summary>
	/// Source roles used here: 0 to 5 rotate for light hits, 6 plays heavy hits, 7 plays lock beeps
	/// and 8 plays health warnings.
	/// </summary>
	public AudioSource[] ImpactSound;

	/// <summary>
	/// Marks which of the six light-hit sources is next in the rotation; exactly one is true after
	/// any hit that plays.
	/// </summary>
	bool HitSoundBool1, HitSoundBool2, HitSoundBool3, HitSoundBool4, HitSoundBool5, HitSoundBool6;

	public AudioSource BigExplosion;

	/// <summary>
	/// Clip 1 loops during the last second of a lock; MissileBeepStop puts clip 0 back for the
	/// ordinary beeps.
	/// </summary>
	public AudioClip[] MissileBeepClip;
	/// <summary>
	/// Grows by elapsed lock time times the frame time and triggers a beep at 1, so beeps speed up
	/// as the lock progresses.
	/// </summary>
	float MissileBeepCount;

	public GameObject MsGenerator;
	public BoxCollider MsGeneratorCollider;

	public AudioClip[] WarningSounds;
	/// <summary>
	/// Each health warning plays at most once per run; the flag is set only when the warning
	/// actually starts.
	/// </summary>
	bool Under50, Under10;
	/// <summary>
	/// Ring of three one-second samples of health fraction lost, summed to detect heavy recent
	/// damage.
	/// </summary>
	float[] SecDamage;
	/// <summary>
	/// Health at the previous one-second sample.
	/// </summary>
	float LastDamage;
	/// <summary>
	/// Ring index into SecDamage, cycling 1, 2, 0.
	/// </summary>
	int Counter;




    // Use this for initialization
    void Start()
    {
		// The status handler is subscribed before the load starts so load completion or failure
		// reaches OnAdStatusChanged.
		vrAd = new VRAd(1519);
		vrAd.AdStatusChanged += new VRAd.AdStatusChangeAction(OnAdStatusChanged);

		vrAd.Unload();
		/* Asynchronously loads a new web view advertising asset to be displayed */
		vrAd.LoadAd();

		// Three one-second damage samples, all starting at zero.
		SecDamage = new float[3];

		Under10 = false;
		Under50 = false;

		// Saved ambient volume, overridden to 0.1 on a first run.
		ThemeMusic.volume = PlayerPrefs.GetFloat ("AmbientVol");
		HitSoundBool1 = true; HitSoundBool2 = false; HitSoundBool3 = false;

		Volume = 0;
		FirstMsTarget = false;
		FarMaterial = true;
		// Mothership anchor 5000 units ahead on z; Update draws it closer and smaller while it is
		// beyond 500 units.
		MsPos = new Vector3 (0, 0, 5000);
		Radius = 4f;

        camFix = false;

        CanPause = true;
        PlayerAlive = true;
        // Gaze dwell time for the menu buttons.
        GazeTimer = PlayerPrefs.GetFloat("GazeTimer");
		
		// Runs SortingEnemies every second from one second on, which also recenters tracking,
		// refreshes the radar and checks the damage rate.
		InvokeRepeating ("SortingEnemies", 1f, 1f);
		CanDestroyMotherShip = false;
		GeneratorsDestroyed = 0;

        missionScript = Ms.GetComponent (typeof(MissionScript)) as MissionScript;

		// Seven seconds of aim launch a missile; the final looped tone starts at six.
		LockingTimer=7f;		MissileFire= false;


		FighterColorATM = CryptoPlayerPrefsX.GetIntArray ("FighterColorATM");

		FighterSelected = CryptoPlayerPrefs.GetInt ("FighterSelected");
		// The eight default entries of 6 are replaced outright by the stored array on the next
		// statement, so the slot count follows what was saved.
		FighterSelectedInfo = new int[8];
		for (int i=0; i<8; i++){
			FighterSelectedInfo [i] = 6;
		}
		FighterSelectedInfo = CryptoPlayerPrefsX.GetIntArray ("FighterInfo" + FighterSelected.ToString ());
		///////Damage, FireRate, Speed

		WeaponSelected = new Vector3[6];
		// Example: level 3 deals 40 damage, fires every 1.5 seconds and sends bullets at 0.4 × 300
		// = 120 units per second.
		WeaponSelected [0] = new Vector3 (7.0f, 0.5f, 0.6f);
		WeaponSelected [1] = new Vector3 (15f, 0.4f, 0.8f);
		WeaponSelected [2] = new Vector3 (40f, 0.35f, 1.2f);
		WeaponSelected [3] = new Vector3 (40f, 1.5f, 0.4f);
		WeaponSelected [4] = new Vector3 (80f, 1.3f, 0.5f);
		WeaponSelected [5] = new Vector3 (120f, 1f, 0.6f);
		///////Speed, Mobility, Health

		MainPlayerMobilitySelect = new float[5];
		MainPlayerSpeedSelect = new float[5];
		MainPlayerHealthSelect = new float[5];

		MainPlayerMobilitySelect [0] = 0.4f;
		MainPlayerMobilitySelect [1] = 0.6f;
		MainPlayerMobilitySelect [2] = 0.5f;
		MainPlayerMobilitySelect [3] = 1f;
		MainPlayerMobilitySelect [4] = 0.8f;

		MainPlayerSpeedSelect [0] = 0.6f;
		MainPlayerSpeedSelect [1] = 0.7f;
		MainPlayerSpeedSelect [2] = 0.7f;
		MainPlayerSpeedSelect [3] = 0.9f;
		MainPlayerSpeedSelect [4] = 0.85f;

		// Health is squared then scaled: fighter 2 gets 0.4 × 0.4 × 10000 = 1600, fighter 4 gets
		// 10000 and fighter 0 only 100.
		MainPlayerHealthSelect [0] = 0.1f;
		MainPlayerHealthSelect [1] = 0.2f;
		MainPlayerHealthSelect [2] = 0.4f;
		MainPlayerHealthSelect [3] = 0.6f;
		MainPlayerHealthSelect [4] = 1f;

		// When the saved FirstTime flag is false this is treated as a first run: fighter 4 is
		// chosen, guns 0 and 1 get level 2, guns 2 to 7 get level 5, and the flag is saved as
		// true.
		FirstTimePlaying = CryptoPlayerPrefsX.GetBool ("FirstTime");

		if (!FirstTimePlaying) {
			FighterSelected = 4;
			FighterSelectedInfo[0]=2;
			FighterSelectedInfo[1]=2;
			FighterSelectedInfo[2]=5;
			FighterSelectedInfo[3]=5;
			FighterSelectedInfo[4]=5;
			FighterSelectedInfo[5]=5;
			FighterSelectedInfo[6]=5;
			FighterSelectedInfo[7]=5;
			CryptoPlayerPrefsX.SetBool ("FirstTime", true);
			ThemeMusic.volume = 0.1f;
		}

		// Example for fighter 3: mobility 1 × 0.5 = 0.5 and speed 0.9 × 20 = 18 units per second.
		MainPlayerMobility = MainPlayerMobilitySelect [FighterSelected] * 0.5f;
		MainPlayerSpeed = MainPlayerSpeedSelect [FighterSelected] * 20f;
		MainPlayerHealth = MainPlayerHealthSelect [FighterSelected] * MainPlayerHealthSelect [FighterSelected] * 10000f;
		MainPlayerHealthCurrent = MainPlayerHealth;
		// LastDamage starts at full health so the first damage sample reads zero.
		LastDamage = MainPlayerHealth;
		// Called once now so the radar and enemy order are filled before the first repeating call.
		SortingEnemies ();

		// The chosen fighter model is spawned at MainFighter and parented to it, so it follows the
		// ship and the banking tilt.
		GameObject CurrentFighter = Instantiate (MainFighterAll[FighterSelected]) as GameObject;
		CurrentFighter.transform.position = MainFighter.transform.position;
		CurrentFighter.transform.parent = MainFighter.transform;

		// Looked up after the spawn because the body belongs to the newly created model.
		FighterBody = GameObject.FindGameObjectWithTag ("FighterBody");
		FighterBody.GetComponent<Renderer> ().material = ColorMaterial[FighterColorATM[FighterSelected]];
		XRotation = 0;	YRotation = 0;	ZRotation = 0;

		AutoFireBox = GameObject.FindGameObjectsWithTag ("Enemy");
		AutoFireBoxColliders = new BoxCollider [AutoFireBox.Length];
		for (int i=0; i<AutoFireBox.Length; i++) {
			AutoFireBoxColliders[i] = AutoFireBox[i].GetComponent<BoxCollider> ();
		}

		// Sorting keeps gun order stable, so slot i always pairs with the same weapon level and
		// Shooting method.
		MainFighterGun = GameObject.FindGameObjectsWithTag ("MainFighterGun");
		IComparer gunSorter = new MainFighterGunSorter();
		Array.Sort(MainFighterGun, gunSorter);

		// Each gun gets its sound holder moved into place and a pitch from its level: levels 0 to
		// 2 give 0.8, 1.1 and 1.4, levels 3 to 5 give 1.5, 1.3 and 1.1; empty slots keep their
		// default pitch.
		for(int i=0; i< MainFighterGun.Length; i++){
			GunHolder[i].transform.position = MainFighterGun [i].transform.position;
			if(FighterSelectedInfo[i]<6){

				if(FighterSelectedInfo[i]<3){
					GunShotSource[i].pitch = 0.8f +  FighterSelectedInfo[i]*0.3f;
				}
				if(FighterSelectedInfo[i]>=3){
					GunShotSource[i].pitch = 1.5f -  (FighterSelectedInfo[i]-3)*0.2f;
				}
			}



		}
		// Mothership and generator lookups are repeated one second later in CheckForMs.
		Invoke ("CheckForMs", 1f);



		// The collider array here holds only nulls, which the lock loop skips, until CheckForMs or
		// FindEnemies fills it.
		MotherShipGenerators = GameObject.FindGameObjectsWithTag ("MotherShipGenerators");
		MotherShipGeneratorsColliders = new BoxCollider [MotherShipGenerators.Length];
	}

	/// <summary>
	/// Finds the mothership parent and mesh by tag and rebuilds the generator arrays with their box
	/// colliders.
	/// </summary>
	void CheckForMs(){
		MsParent = GameObject.FindGameObjectWithTag ("MsParent");
		MotherShip = GameObject.FindGameObjectWithTag ("MotherShipMesh");

		MotherShipGenerators = GameObject.FindGameObjectsWithTag ("MotherShipGenerators");
		MotherShipGeneratorsColliders = new BoxCollider [MotherShipGenerators.Length];
		for (int i=0; i<MotherShipGenerators.Length; i++) {
			MotherShipGeneratorsColliders[i] = MotherShipGenerators[i].GetComponent<BoxCollider> ();
		}
	}

	// Update is called once per frame
	void Update () {

		// Fades master volume from 0 to 1 over about one second of unpaused play.
		if (Volume <= 1 && !PauseMenuOn) {
			AudioListener.volume = Volume;	Volume += Time.deltaTime;
			if (Volume > 1) {
				Volume = 1;
			}
		}


		// Beyond 500 units the mothership is drawn 500 units away on the same line and scaled
		// 50000 divided by distance, so it looks as large as at its real place: scale 100 at 500
		// units, 10 at 5000.
		if(MsParent != null){
			MsDistance = Vector3.Distance (MainCamera.transform.position, MsPos);

			if(MsDistance>500){
				MsParent.transform.position = (MsPos-MainCamera.transform.position).normalized*500+MainCamera.transform.position;
				float sizeMs = 50000/MsDistance;
				MsParent.transform.localScale = new Vector3 (sizeMs, sizeMs, sizeMs);

			}
			// Within 500 units it sits at its true position at the full scale of 100.
			if(MsDistance<=500){
				MsParent.transform.position = MsPos;
				MsParent.transform.localScale = new Vector3 (100, 100, 100);
			}

			// The 800-unit range gates missile locking and switches the dial into its out-of-range
			// spin.
			if(MsDistance>800){
				MsOutOfRange = true;
			}
			if(MsDistance<=800){
				MsOutOfRange = false;
			}
		}

        // On the first frame with a non-zero head pose, that pose is stored as CamRot and undone
        // on the holder; FixedUpdate measures all steering relative to CamRot.
        if (!camFix && MainCamera.transform.localEulerAngles != new Vector3(0, 0, 0))
        {
            CamRot = MainCamera.transform.localRotation;
			CameraHolder.transform.localRotation =Quaternion.Inverse(CamRot);
            camFix = true;
        }

		if (Input.GetKey("escape")) {
			Application.Quit();
		}




		//////////////////////AUDIO///////////////////


		if (AudioListener.volume <= 0.99f && PlayerPrefs.GetInt ("PlaySound") == 0) {
			AudioListener.volume += Time.deltaTime * 0.5f;
		}
		if (!PauseMenuOn) {
			if(CurrentTarget != null ){

				// The edge arrow appears only when the target is 60 degrees or more away from
				// where the camera looks.
				if(Vector3.Angle(MainCamera.transform.forward, CurrentTarget.transform.position-MainCamera.transform.position)>= 60){
					
					// Placing the helper object at the target gives the target's offset in the
					// helper's parent space; ratio is that offset's slope y/x.
					EnemyLocationObject.transform.position = CurrentTarget.transform.position;
					float localX = EnemyLocationObject.transform.localPosition.x;
					float localY = EnemyLocationObject.transform.localPosition.y;
					float ratio = localY / localX;
					
					// X and Y place the arrow on a circle of Radius along that slope, with signs
					// copied from the offset: offset (3, 4) and radius 4 give X = 2.4 and Y = 3.2.
					if(localX > 0)
					{
						X = Mathf.Abs(Mathf.Sqrt( Radius*Radius / (1+ ratio*ratio)));
					}
					if(localX <= 0)
					{
						X = -Mathf.Abs(Mathf.Sqrt( Radius*Radius / (1+ ratio*ratio)));
					}
					
					if(localY > 0)
					{
						Y = Mathf.Abs(Mathf.Sqrt( Radius*Radius*ratio*ratio / (ratio*ratio+1)));
					}
					if(localY <= 0)
					{
						Y = -Mathf.Abs(Mathf.Sqrt( Radius*Radius*ratio*ratio / (ratio*ratio+1)));
					}
					
					// The arrow faces away from the camera with its up vector pointing from the
					// view centre toward (X, Y), so it points outward to the target's side.
					Vector3 vectorToTarget = EnemyLocationArrow.transform.position - MainCamera.transform.position;
					Quaternion rotationtoTarget = Quaternion.LookRotation(vectorToTarget, MainCamera.transform.TransformPoint(X,Y,0) - MainCamera.transform.position);
					EnemyLocationArrow.transform.rotation =  rotationtoTarget;
					EnemyLocationArrow.transform.localPosition = new Vector3 (X, Y, 0);
					EnemyLocationArrow.SetActive(true);
				}
				
				else{
					// Hidden again as soon as the target comes within 60 degrees.
					if(EnemyLocationArrow.activeSelf){
						EnemyLocationArrow.SetActive(false);
					}
				}
			}
			// Aim distance is 50 with no target and never below 20, so the crosshair does not jump
			// when an enemy is very close.
			float realdist = 50;

			if(CurrentTarget != null){
				realdist = Vector3.Distance (CurrentTarget.transform.position, MainFighter.transform.position);
			}
			if (realdist < 20) {
								realdist = 20;
						}
            // The crosshair sits 6.8 units from the camera on the line toward the point realdist
            // ahead of the nose, then faces the camera with its roll zeroed.
            MainPointer.transform.position = ((FighterBody.transform.TransformPoint(0, 0, realdist) - MainCamera.transform.position).normalized * 6.8f) + MainCamera.transform.position;
            MainPointer.transform.LookAt(MainCamera.transform.position);

            Vector3 localeuler = MainPointer.transform.localEulerAngles;
            localeuler.z = 0f;
            MainPointer.transform.localEulerAngles = localeuler;


			// Guns converge at the target distance but never nearer than 150: a target at 80 units
			// still gives 150.
			gunAimDistance = realdist;
			if (gunAimDistance < 150) {
								gunAimDistance = 150;
						}


        }
    }


















    void FixedUpdate() {

        if (!PauseMenuOn) { 



		// P1 is the crosshair and P2 the view centre 5 units ahead; the line is drawn between them
		// while the player is alive.
		Vector3 P1 = MainPointer.transform.position;
		Vector3 P2 = MainCamera.transform.TransformPoint (0, 0, 5f);

		if (Vector3.Distance (P1, P2) < 0.2f) {PointerArrow.enabled=false;}
		
		if (Vector3.Distance (P1, P2) >= 0.1f && PlayerAlive) {
		PointerArrow.enabled=true;
			PointerArrow.SetPosition(0, P1);
			PointerArrow.SetPosition(1, P2);
			// The texture scroll speed is proportional to the line length, so a wider aiming gap
			// animates faster.
			offset -= Vector3.Distance(P1, P2) * Time.deltaTime *7f;
			PointerLineMat.SetTextureOffset("_MainTex", new Vector2(offset,0));
			}



			// Previous angles are kept so only this step's change is applied below.
			float tempXRot = XRotation;
			float tempYRot = YRotation;
			float tempZRot = ZRotation;

			// The sine of each head angle from CamRot feeds the steering, so 350 and -10 degrees
			// give the same result; a 30 degree yaw adds 6 × 0.5 = 3 to YRotation every step while
			// held, and roll uses a larger factor of 40.
			XRotation += 6 * Mathf.Sin((MainCamera.transform.localEulerAngles.x - CamRot.eulerAngles.x) * Mathf.Deg2Rad);
			YRotation += 6 * Mathf.Sin((MainCamera.transform.localEulerAngles.y - CamRot.eulerAngles.y) * Mathf.Deg2Rad);
			ZRotation += 40 * Mathf.Sin((MainCamera.transform.localEulerAngles.z - CamRot.eulerAngles.z) * Mathf.Deg2Rad);


		// The yaw threshold shrinks with mobility: 5 × (0.2 / 0.5) = 2 per step for mobility 0.5.
		if(tempYRot-YRotation > 5*(0.2f/MainPlayerMobility) && !PauseLookLeft){
			PauseLookLeft = true;
		}
		if(tempYRot-YRotation <-5*(0.2f/MainPlayerMobility) && !PauseLookRight){
			PauseLookRight = true;
		}
		// Once either flag is set the timer runs, and after 1.5 seconds the gesture is abandoned.
		if(PauseLookLeft || PauseLookRight){
			PauseTimer+=Time.deltaTime;
		}
		if(PauseTimer>1.5f){
			PauseLookRight=false;
			PauseLookLeft=false;
			PauseTimer=0;
		}
		// Both directions seen and the yaw change now within ±0.5 opens the pause menu, if alive
		// and pausing is allowed.
		if((PauseLookLeft && PauseLookRight) && (tempYRot-YRotation <0.5f && tempYRot-YRotation >-0.5f) && !PauseMenuOn && PlayerAlive && CanPause){
				PauseMenuOn = true;
				PauseMenuActive();
			PauseLookRight = false;
			PauseLookLeft = false;
			PauseTimer = 0;
		}
			float angleDiff;
		// Turn rate is the angle change times mobility times 1 plus the head-to-ship angle in
		// degrees: a change of 3, mobility 0.5 and a 20 degree gap turn 31.5 degrees per second;
		// the ship then moves forward at MainPlayerSpeed.
		if (PlayerAlive) {

						//Smaller Angle = less Mobility
			angleDiff = Vector3.Angle (MainCamera.transform.forward, MainPlayer.transform.forward);
			MainPlayer.transform.Rotate (Vector3.right * Time.deltaTime * (XRotation-tempXRot)* (MainPlayerMobility)*(1 + angleDiff));
			MainPlayer.transform.Rotate (Vector3.up * Time.deltaTime * (YRotation-tempYRot)* (MainPlayerMobility)*(1 + angleDiff));
			MainPlayer.transform.Rotate (Vector3.forward * Time.deltaTime * (ZRotation-tempZRot)* (MainPlayerMobility)*(1 + angleDiff));
			MainPlayer.transform.Translate (Vector3.forward * Time.deltaTime * MainPlayerSpeed);

			// The banking tilt is rebuilt each step from this step's changes rather than
			// accumulated, so the model levels out when steering stops.
			MainFighter.transform.localRotation = Quaternion.AngleAxis (angleDiff * ((XRotation - tempXRot) * 0.3f) * MainPlayerMobility, Vector3.right) * 
					Quaternion.AngleAxis (angleDiff * ((YRotation - tempYRot) * 0.3f) * MainPlayerMobility, Vector3.up) * 
					Quaternion.AngleAxis (angleDiff * ((ZRotation - tempZRot) * 0.3f) * MainPlayerMobility, Vector3.forward);
						}





		// LockingMissile is cleared each step; the first generator hit by an 800-unit nose ray,
		// outside the post-launch delay and within 800 units of the mothership, becomes the lock.
		if (MotherShipGenerators.Length > 0 && PlayerAlive) {
			LockingMissile = false;

				for (int i=0; i<MotherShipGeneratorsColliders.Length; i++) {
				if (MotherShipGeneratorsColliders[i] != null && MissileDelay == false && MsDistance <800) {
					RaycastHit hit;
					
					if (MotherShipGeneratorsColliders[i].Raycast (new Ray (MainFighter.transform.position, MainFighter.transform.forward), out hit, 800) && LockingMissile==false) {
											// Turning onto a different generator restarts the lock
											// time from zero.
											if(LockedTarget != MotherShipGenerators[i]){
                        	LockingCurrentTime = 0;
												
											}
											MissileTargetSet = true;
									MissilePointerHolder.SetActive(true);
											LockingMissile = true;
											LockedCollider = MotherShipGeneratorsColliders[i];
											LockedTarget = MotherShipGenerators[i];

											// Beep count grows faster as the lock lengthens: after
											// 2 seconds it gains about 2 per second, so a beep
											// plays roughly every half second.
											LockingCurrentTime += Time.deltaTime;
											MissileBeepCount+= LockingCurrentTime*Time.deltaTime;
						if(MissileBeepCount >= 1 && LockingCurrentTime <= LockingTimer-1)
						{
							ImpactSound[7].Play();
							MissileBeepCount = 0;
						}
						// In the last second before launch the beep switches to a looping tone.
						if(LockingCurrentTime > LockingTimer-1 && ImpactSound[7].isPlaying == false)
						{
							ImpactSound[7].Stop();
							ImpactSound[7].clip = MissileBeepClip[1];
							ImpactSound[7].loop = true;
							ImpactSound[7].Play();
						}
											// After LockingTimer seconds a missile is spawned 1.8
											// units below and 10 ahead of this object, aimed at
											// the generator, and locking pauses for two seconds.
											if (LockingCurrentTime >= LockingTimer) {

							Invoke("MissileBeepStop", 0.5f);
												LockingCurrentTime = 0;
												MissileDelay = true;
												Invoke ("MissileDelayVoid", 2f);
												Rigidbody Bullet = Instantiate (Missile, transform.TransformPoint (0, -1.8f, 10), FighterBody.transform.rotation) as Rigidbody;
				
												MissileScript LockedMissile = Bullet.GetComponent (typeof(MissileScript)) as MissileScript;
												LockedMissile.Target = MotherShipGeneratorsColliders[i].gameObject;
												LockedMissile.TargetCollider = MotherShipGeneratorsColliders[i];
												// Missile speed follows the fighter: fighter 3 gives
												// 15.5 × 0.9 / 0.8 ≈ 17.4.
												Bullet.velocity = transform.forward * 15.5f * (MainPlayerSpeedSelect[FighterSelected] / 0.8f);
											}
									}
					// Once the ray leaves the locked generator its progress resets, so aim must be
					// held continuously.
					if(LockingMissile == false && MotherShipGeneratorsColliders[i] == LockedCollider){ 
							LockingCurrentTime = 0;}
						}

					}
				}

		// After the shield drops, the same timed lock runs against the mothership's capsule
		// colliders, with an extra stop of the final tone 1.5 seconds after it starts.
		if (CanDestroyMotherShip && PlayerAlive) {
			LockingMissile = false;
			if (MotherShipCapsuleCollider [0] != null && MissileDelay == false && MsDistance <=800) {
				RaycastHit hit;
				
				for(int i=0; i< MotherShipCapsuleCollider.Length; i++){
					if (MotherShipCapsuleCollider[i].Raycast (new Ray (MainFighter.transform.position, MainFighter.transform.forward), out hit, 800) && LockingMissile==false) {
					MissileTargetSet = true;
						MissilePointerHolder.SetActive(true);
						LockingMissile = true;
							LockedTarget = MotherShip;
				
						LockingCurrentTime += Time.deltaTime;
						MissileBeepCount+= LockingCurrentTime*Time.deltaTime;
						if(MissileBeepCount >= 1 && LockingCurrentTime <= LockingTimer-1)
							{
								ImpactSound[7].Play();
								MissileBeepCount = 0;
								}
						if(LockingCurrentTime > LockingTimer-1 && ImpactSound[7].isPlaying == false)
						{
							ImpactSound[7].Stop();
							ImpactSound[7].clip = MissileBeepClip[1];
							ImpactSound[7].loop = true;
							ImpactSound[7].Play();
							Invoke("MissileBeepStop", 1.5f);
						}

						if (LockingCurrentTime >= LockingTimer) {
							Invoke("MissileBeepStop", 0.5f);
							MissileDelay = true;
							Invoke ("MissileDelayVoid", 2f);
							LockingCurrentTime = 0;
							Rigidbody Bullet = Instantiate (Missile, transform.TransformPoint (0, -1.8f, 10), FighterBody.transform.rotation) as Rigidbody;
				
							MissileScript LockedMissile = Bullet.GetComponent (typeof(MissileScript)) as MissileScript;
							LockedMissile.Target = MotherShip;
							// The missile is told it targets the mothership rather than given a
							// single collider.
							LockedMissile.MotherShipTarget = true;
							Bullet.velocity = transform.forward * 15.5f * (MainPlayerSpeedSelect[FighterSelected] / 0.8f);
						}
					}
				}
					// Looking away from every capsule resets lock progress.
					if(LockingMissile == false){ 
						LockingCurrentTime = 0;
					}
				}
			}


			// With no missile target the pointer is hidden and, after one second, the mothership
			// is chosen if it can be destroyed; if generators remain, the generator block runs
			// next and its choice wins.
			if (MissileTargetSet == false && MotherShip != null && PlayerAlive) {
					if(MissilePointerHolder.activeSelf){
						MissilePointerHolder.SetActive(false);
					}
				autoTargetMissileTimer += Time.deltaTime;
						if (autoTargetMissileTimer > 1) {
								if (CanDestroyMotherShip) {
									LockedTarget = MotherShip;
									MissileTargetSet = true;
								MissilePointerHolder.SetActive(true);
									autoTargetMissileTimer = 0;
								}
			
			if (MotherShipGeneratorsColliders.Length >0) {
									MissileTargetSet = true;
									MissilePointerHolder.SetActive(true);
									LockedCollider = MotherShipGeneratorsColliders [0];
									LockedTarget = MotherShipGenerators [0];
				// The first automatic choice prefers the generator named Generator3; later ones
				// take index 0.
				if(FirstMsTarget == false){
					for(int i=0; i<MotherShipGenerators.Length; i++){
						if((MotherShipGenerators[i].transform).name == "Generator3"){
							LockedCollider = MotherShipGeneratorsColliders [i];
							LockedTarget = MotherShipGenerators [i];
							FirstMsTarget = true;}
					}
				}
									autoTargetMissileTimer = 0;
			}
								}

						}
			

/////MISSILE POINTER

		if(MissileTargetSet && PlayerAlive){
			if (LockedTarget != null) {


				// Pointer sits 7 units from the camera toward the target and shrinks with
				// mothership distance: scale 1 at 0 units, 0.3 at 5000.
				MissilePointerHolder.transform.position = ((LockedTarget.transform.position - MainCamera.transform.position).normalized * 7f) + MainCamera.transform.position;
				MissilePointerHolder.transform.LookAt (MainCamera.transform.position);

				float sizeChange = 1 - 0.7f * (MsDistance/5000);
				MissilePointerHolder.transform.localScale = new Vector3(sizeChange,sizeChange,sizeChange);

				Vector3 localeulerHolder = MissilePointerHolder.transform.localEulerAngles;
				localeulerHolder.z = 0f;
				MissilePointerHolder.transform.localEulerAngles = localeulerHolder;

				Vector3 localeuler = MissilePointer.transform.localEulerAngles;

				// In range the dial shows lock progress: 3.5 of 7 seconds gives 180 degrees,
				// capped at 360.
				if(MsOutOfRange == false){
					rot = ((LockingCurrentTime/LockingTimer)*360);
				}
				if((LockingCurrentTime/LockingTimer) > 1f){
					rot = 360;
				}
				// Out of range the dial spins at 180 degrees per second and swaps to the far
				// material once.
				if(MsOutOfRange){
					rot += Time.deltaTime*180;
					if(FarMaterial == true){
                        MissilePointer.GetComponent<MeshRenderer>().material = MsPointerMaterial[1];
						FarMaterial = false;
					}
				}
				if(!MsOutOfRange && FarMaterial == false){
                    MissilePointer.GetComponent<MeshRenderer>().material = MsPointerMaterial[0];
					FarMaterial = true;
				}
		
				localeuler.z = rot;
				MissilePointer.transform.localEulerAngles = localeuler;
			}
			else{
				// A destroyed lock target hides the pointer.
				MissilePointerHolder.SetActive(false);
			}
		}
//////////AUTOTARGET

			bool enemyInSight = false;
			// Each enemy's box is raycast from 20 units behind the nose, forward for 600 units;
			// these checks are skipped while a missile lock is held.
			for (int i=0; i<AutoFireBoxColliders.Length; i++) {

				if(AutoFireBoxColliders[i] && PlayerAlive && !LockingMissile){
					RaycastHit hit;
					
					if (AutoFireBoxColliders[i].Raycast (new Ray (MainFighter.transform.TransformPoint (0, 0, -20), MainFighter.transform.forward), out hit, 600)) {
						enemyInSight = true;
						GameObject hitObject = hit.transform.gameObject;
						EnemyAutoFireBoxFollowScript AutoFireBoxFollowScript = hitObject.GetComponent (typeof(EnemyAutoFireBoxFollowScript)) as EnemyAutoFireBoxFollowScript;
						if (AutoFireBoxFollowScript != null) {
							if (EnemyLocator.activeSelf == false) {
								EnemyLocator.SetActive (true);
							}
							autoTargetTimer = 0;
							// The hit box maps to its enemy fighter, whose health feeds the
							// locator bar.
							CurrentTarget = AutoFireBoxFollowScript.MainAstraObject;
							EnemyFighterScript EnemyFighterScriptFollow = CurrentTarget.GetComponent (typeof(EnemyFighterScript)) as EnemyFighterScript;
							CurrentTargetHealth = EnemyFighterScriptFollow.Health;
							AutoFireBoxLight = AutoFireBoxFollowScript.SearchLight;
						}
					}
				}
			}

			// A destroyed or missing target compares equal to false; after one second the nearest
			// enemy from SortingEnemies becomes the target.
			if (CurrentTarget == false && PlayerAlive) {
				if(EnemyLocator.activeSelf){
					EnemyLocator.SetActive(false);
				}
				autoTargetTimer+=Time.deltaTime;
				if(autoTargetTimer>1 && AutoFireBox.Length>0 && AutoFireBox[0] != null){
					EnemyLocator.SetActive(true);
					EnemyAutoFireBoxFollowScript AutoFireBoxFollowScript = AutoFireBox [0].GetComponent (typeof(EnemyAutoFireBoxFollowScript)) as EnemyAutoFireBoxFollowScript;
					CurrentTarget = AutoFireBoxFollowScript.MainAstraObject;
					EnemyFighterScript EnemyFighterScriptFollow = CurrentTarget.GetComponent (typeof(EnemyFighterScript)) as EnemyFighterScript;
					CurrentTargetHealth = EnemyFighterScriptFollow.Health;
					AutoFireBoxLight = AutoFireBoxFollowScript.SearchLight;
					autoTargetTimer = 0;
				}
			}

		// The locator sits 6.9 units toward the target with roll zeroed, between the crosshair and
		// the missile pointer distances.
		if (CurrentTarget != false && PlayerAlive) {
				EnemyLocator.transform.position = ((CurrentTarget.transform.position - MainCamera.transform.position).normalized * 6.9f) + MainCamera.transform.position;
				EnemyLocator.transform.LookAt (MainCamera.transform.position);
				Vector3 localeulerLocator = EnemyLocator.transform.localEulerAngles;
				localeulerLocator.z = 0f;
				EnemyLocator.transform.localEulerAngles = localeulerLocator;





				// Bar width is the health fraction and its x shifts by (1 − health) × 0.44: at
				// half health width is 0.5 and x is 0.22.
				Vector3 LocatorPos = EnemyLocatorHealthBar.transform.localPosition;
				LocatorPos.x = (1-CurrentTargetHealth) * 0.44f;

				Vector3 LocatorSize = EnemyLocatorHealthBar.transform.localScale;
				LocatorSize.x = CurrentTargetHealth;
				EnemyLocatorHealthBar.transform.localScale = LocatorSize;


				EnemyLocatorHealthBar.transform.localPosition = LocatorPos;

				// Marker placed 6.8 units toward the target's search light, facing the camera.
				EnemyLocatorTarget.transform.position = ((AutoFireBoxLight.transform.position - MainCamera.transform.position).normalized * 6.8f) + MainCamera.transform.position;
				EnemyLocatorTarget.transform.LookAt (MainCamera.transform.position);
				Vector3 localeulerTarget = EnemyLocatorTarget.transform.localEulerAngles;
				localeulerTarget.z = 0f;
				EnemyLocatorTarget.transform.localEulerAngles = localeulerTarget;
			}
			

			
			// Each armed slot starts its own repeating Shooting method unless already running;
			// first shots are staggered by slot pairs at 0.1, 0.25, 0.4 and 0.55 seconds, and the
			// interval is the level's fire rate, for example 0.35 seconds at level 2.
			if (enemyInSight && !PauseMenuOn && PlayerAlive ) {

				for(int i=0;i<FighterSelectedInfo.Length; i++){
					if(FighterSelectedInfo[i]<6 && !IsInvoking("Shooting"+i.ToString())){
						if(i ==0 || i ==1){
							InvokeRepeating("Shooting"+i.ToString(), 0.1f, WeaponSelected[FighterSelectedInfo[i]].y);
						}
						if(i ==2 || i ==3){
							InvokeRepeating("Shooting"+i.ToString(), 0.25f, WeaponSelected[FighterSelectedInfo[i]].y);
						}
						if(i ==4 || i ==5){
							InvokeRepeating("Shooting"+i.ToString(), 0.4f, WeaponSelected[FighterSelectedInfo[i]].y);
						}
						if(i ==6 || i ==7){
							InvokeRepeating("Shooting"+i.ToString(), 0.55f, WeaponSelected[FighterSelectedInfo[i]].y);
						}
					}
				}
				}

				// No enemy under the nose stops every armed slot's repeating fire.
				if (enemyInSight == false && PlayerAlive) {	
				
				for(int i=0;i<FighterSelectedInfo.Length; i++){
					if(FighterSelectedInfo[i]<6){
						
						CancelInvoke("Shooting"+i.ToString());
					}
				}
		}
        }
	}

	/// <summary>
	/// Puts back the short beep clip and stops looping after a launch.
	/// </summary>
	void MissileBeepStop(){

		ImpactSound [7].Stop ();
		ImpactSound [7].clip = MissileBeepClip [0];
		ImpactSound [7].loop = false;}


////////////////////StringShooting

	void Shooting0(){
		
		
		// Points gun 0 at the convergence point gunAimDistance ahead of the body, spawns its
		// level's bullet at speed z × 300 (level 1: 240) with damage x (level 1: 15), and plays a
		// random shot clip.
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [0].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [0].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [0]], MainFighterGun [0].transform.position, MainFighterGun [0].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [0].transform.forward * WeaponSelected [FighterSelectedInfo [0]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [0]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [0] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[0].clip = GunShotClip[gunshotClip];
		GunShotSource [0].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 1; FixedUpdate finds these methods by the name Shooting plus the
	/// slot index, so renaming one stops that gun.
	/// </summary>
	void Shooting1(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [1].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [1].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [1]], MainFighterGun [1].transform.position, MainFighterGun [1].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [1].transform.forward * WeaponSelected [FighterSelectedInfo [1]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [1]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [1] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[1].clip = GunShotClip[gunshotClip];
		GunShotSource [1].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 2.
	/// </summary>
	void Shooting2(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [2].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [2].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [2]], MainFighterGun [2].transform.position, MainFighterGun [2].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [2].transform.forward * WeaponSelected [FighterSelectedInfo [2]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [2]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [2] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[2].clip = GunShotClip[gunshotClip];
		GunShotSource [2].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 3.
	/// </summary>
	void Shooting3(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [3].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [3].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [3]], MainFighterGun [3].transform.position, MainFighterGun [3].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [3].transform.forward * WeaponSelected [FighterSelectedInfo [3]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [3]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [3] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[3].clip = GunShotClip[gunshotClip];
		GunShotSource [3].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 4.
	/// </summary>
	void Shooting4(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [4].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [4].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [4]], MainFighterGun [4].transform.position, MainFighterGun [4].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [4].transform.forward * WeaponSelected [FighterSelectedInfo [4]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [4]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [4] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[4].clip = GunShotClip[gunshotClip];
		GunShotSource [4].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 5.
	/// </summary>
	void Shooting5(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [5].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [5].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [5]], MainFighterGun [5].transform.position, MainFighterGun [5].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [5].transform.forward * WeaponSelected [FighterSelectedInfo [5]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [5]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [5] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[5].clip = GunShotClip[gunshotClip];
		GunShotSource [5].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 6.
	/// </summary>
	void Shooting6(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [6].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [6].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [6]], MainFighterGun [6].transform.position, MainFighterGun [6].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [6].transform.forward * WeaponSelected [FighterSelectedInfo [6]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [6]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [6] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[6].clip = GunShotClip[gunshotClip];
		GunShotSource [6].Play ();
	}
	
	
	/// <summary>
	/// Same as Shooting0 for slot 7, the last slot FixedUpdate can start.
	/// </summary>
	void Shooting7(){
		
		
		Vector3 relativePos = FighterBody.transform.TransformPoint (0, 0, gunAimDistance) - MainFighterGun [7].transform.position;
		Quaternion rotation = Quaternion.LookRotation (relativePos);
		MainFighterGun [7].transform.rotation = rotation;
		
		Rigidbody Bullet = Instantiate (FighterBullet [FighterSelectedInfo [7]], MainFighterGun [7].transform.position, MainFighterGun [7].transform.rotation) as Rigidbody;
		Bullet.velocity = MainFighterGun [7].transform.forward * WeaponSelected [FighterSelectedInfo [7]].z * 300f;
		int bulletDamage = (int)WeaponSelected [FighterSelectedInfo [7]].x;
		FighterBulletScript FighterBulletDamageScript = Bullet.GetComponent (typeof(FighterBulletScript)) as FighterBulletScript;
		FighterBulletDamageScript.BulletInfo (bulletDamage);
		int gunshotClip = UnityEngine.Random.Range (0, 2);
		if(FighterSelectedInfo [7] >= 3)
		{
			gunshotClip = UnityEngine.Random.Range (3, 5);
		}
		GunShotSource[7].clip = GunShotClip[gunshotClip];
		GunShotSource [7].Play ();
	}


	
	/// <summary>
	/// Defers the rescan by half a second, so objects destroyed this frame have left the scene
	/// before the tag search runs.
	/// </summary>
	public void FindEnemiesDelay(){
		Invoke ("FindEnemies", 0.5f);
	}
	/// <summary>
	/// Rebuilds the enemy and generator arrays; when exactly four generators are down it disables
	/// the mothership's own capsule colliders, gathers the tagged capsule colliders as lock
	/// targets, drops the shield and opens the mothership phase.
	/// </summary>
	public void FindEnemies(){
		AutoFireBox = GameObject.FindGameObjectsWithTag ("Enemy");
		AutoFireBoxColliders = new BoxCollider [AutoFireBox.Length];
		for (int i=0; i<AutoFireBox.Length; i++) {
			AutoFireBoxColliders[i] = AutoFireBox[i].GetComponent<BoxCollider> ();
		}


		MotherShipGenerators = GameObject.FindGameObjectsWithTag ("MotherShipGenerators");
		MotherShipGeneratorsColliders = new BoxCollider [MotherShipGenerators.Length];
		for (int i=0; i<MotherShipGenerators.Length; i++) {
			MotherShipGeneratorsColliders[i] = MotherShipGenerators[i].GetComponent<BoxCollider> ();
		}
		
		if (GeneratorsDestroyed == 4) {
			// Relies on MotherShip having been found by CheckForMs.
			CapsuleCollider[] MeshColliders = MotherShip.GetComponents <CapsuleCollider>();
			
			foreach (CapsuleCollider individualcollider in MeshColliders)
			{
				individualcollider.enabled = false;
			}
			GameObject[] MotherShipCapsule = GameObject.FindGameObjectsWithTag ("MotherShipCapsuleColliders");
			MotherShipCapsuleCollider = new CapsuleCollider[MotherShipCapsule.Length];
			for (int i=0; i<MotherShipCapsule.Length; i++) {
				MotherShipCapsuleCollider[i] = MotherShipCapsule[i].GetComponent<CapsuleCollider> ();
			}

			MotherShipScript MsScript = MotherShip.GetComponent(typeof (MotherShipScript)) as MotherShipScript;
			MsScript.ShieldActive = false;
			
			CanDestroyMotherShip = true;
		}
	}
	
	
    public void ApplyDamage(float BulletDamage) {

		// Light hits rotate through six sources; a hit plays only if the next source in line is
		// idle, and CheckClip stops the rotation from advancing more than one step per call.
		if (BulletDamage < 20) {		
			bool CheckClip = true;
			if(HitSoundBool1 == true &&  CheckClip == true && ImpactSound[0].isPlaying == false){
				HitSoundBool1 = false; HitSoundBool2 = true; HitSoundBool3 = false; HitSoundBool4 = false;	HitSoundBool5 = false;	HitSoundBool6 = false;	CheckClip = false;
				ImpactSound [0].clip = ImpactClip [(UnityEngine.Random.Range (0, 6))];
				ImpactSound [0].pitch = (UnityEngine.Random.Range (0.8f, 1.2f));
				ImpactSound [0].Play ();
			}
			if(HitSoundBool2 == true && CheckClip == true && ImpactSound[1].isPlaying == false){
				HitSoundBool1 = false; HitSoundBool2 = false; HitSoundBool3 = true; HitSoundBool4 = false; HitSoundBool5 = false; HitSoundBool6 = false;	CheckClip = false;
				ImpactSound [1].clip = ImpactClip [(UnityEngine.Random.Range (0, 6))];
				ImpactSound [1].pitch = (UnityEngine.Random.Range (0.8f, 1.2f));
				ImpactSound [1].Play ();
			}
			if(HitSoundBool3 == true && CheckClip == true && ImpactSound[2].isPlaying == false){
				HitSoundBool1 = false; HitSoundBool2 = false; HitSoundBool3 = false; HitSoundBool4 = true; HitSoundBool5 = false; HitSoundBool6 = false;	CheckClip = false;
				ImpactSound [2].clip = ImpactClip [(UnityEngine.Random.Range (0, 6))];
				ImpactSound [2].pitch = (UnityEngine.Random.Range (0.8f, 1.2f));
				ImpactSound [2].Play ();
			}
			if(HitSoundBool4 == true && CheckClip == true && ImpactSound[3].isPlaying == false){
				HitSoundBool1 = false; HitSoundBool2 = false; HitSoundBool3 = false; HitSoundBool4 = false; HitSoundBool5 = true; HitSoundBool6 = false;	CheckClip = false;
				ImpactSound [3].clip = ImpactClip [(UnityEngine.Random.Range (0, 6))];
				ImpactSound [3].pitch = (UnityEngine.Random.Range (0.8f, 1.2f));
				ImpactSound [3].Play ();
			}
			if(HitSoundBool5 == true && CheckClip == true && ImpactSound[4].isPlaying == false){
				HitSoundBool1 = false; HitSoundBool2 = false; HitSoundBool3 = false; HitSoundBool4 = false; HitSoundBool5 = false; HitSoundBool6 = true;	CheckClip = false;
				ImpactSound [4].clip = ImpactClip [(UnityEngine.Random.Range (0, 6))];
				ImpactSound [4].pitch = (UnityEngine.Random.Range (0.8f, 1.2f));
				ImpactSound [4].Play ();
			}
			if(HitSoundBool6 == true && CheckClip == true && ImpactSound[5].isPlaying == false){
				HitSoundBool1 = true; HitSoundBool2 = false; HitSoundBool3 = false; HitSoundBool4 = false; HitSoundBool5 = false; HitSoundBool6 = false;	CheckClip = false;
				ImpactSound [5].clip = ImpactClip [(UnityEngine.Random.Range (0, 6))];
				ImpactSound [5].pitch = (UnityEngine.Random.Range (0.8f, 1.2f));
				ImpactSound [5].Play ();
			}


		}
		// Heavy hits use one source at a lower random pitch and are silent while it is still
		// playing.
		if (BulletDamage >= 20 && ImpactSound[6].isPlaying == false) {


				ImpactSound [6].pitch = (UnityEngine.Random.Range (0.4f, 0.8f));
				ImpactSound [6].Play ();
		}


		// Health is clamped so it never goes below 0 or above the maximum.
		MainPlayerHealthCurrent = Mathf.Clamp(MainPlayerHealthCurrent - BulletDamage, 0f, MainPlayerHealth);

		// Full health gives bar x 15 and width 57; half health gives x 0.75 and width 28.5.
		float posx = -13.5f + (MainPlayerHealthCurrent/MainPlayerHealth)*28.5f;

		HealthBar.GetComponent<RectTransform> ().localPosition = new Vector3 (posx,HealthBar.GetComponent<RectTransform>().localPosition.y ,0);
		HealthBar.GetComponent<RectTransform> ().sizeDelta = new Vector2(((MainPlayerHealthCurrent/MainPlayerHealth) * 57f), 11.9f);



		// The 50 percent and 10 percent warnings each play once; if the warning source is busy the
		// flag stays false and a later hit retries.
		if ((MainPlayerHealthCurrent/MainPlayerHealth) < 0.5f && Under50 == false && ImpactSound[8].isPlaying == false) {
			ImpactSound [8].Stop ();
			Under50 = true;
			ImpactSound[8].clip = WarningSounds [0];
			ImpactSound[8].Play();}
		if ((MainPlayerHealthCurrent/MainPlayerHealth) < 0.1f && Under10 == false && ImpactSound[8].isPlaying == false) {
			ImpactSound [8].Stop ();
			Under10 = true;
			ImpactSound[8].clip = WarningSounds [1];
			ImpactSound[8].Play();}


		// The death sequence runs once: explosion, hidden body, guns cancelled, pointers hidden,
		// enemies told to hold fire, and the end menu four seconds later.
		if (MainPlayerHealthCurrent <= 0 && PlayerAlive) {

            BigExplosion.Play();
            ThemeMusic.Stop();

            PlayerAlive = false;
            MainPlayerHealthCurrent = 0;

            FighterBody.SetActive(false);
			for (int i=0;i<FighterSelectedInfo.Length; i++) 
			{
				if (FighterSelectedInfo [i] < 6) 
				{
					CancelInvoke("Shooting"+i.ToString());
				}
			}

			GameObject fighterExplosion = Instantiate (Explosion, MainFighter.transform.position, Quaternion.identity) as GameObject;
			fighterExplosion.transform.parent = MainFighter.transform;


			Invoke ("EndMenu", 4f);
			
			PointerArrow.enabled=false;
			MainPointer.SetActive(false);

			PlayPanel.SetActive (false);

			// The tag PauseTargerEnemyShip is used as spelled here and in every other enemy lookup
			// in this class.
			GameObject[] Enemies = GameObject.FindGameObjectsWithTag("PauseTargerEnemyShip");
			
			for (int i = 0; i<Enemies.Length; i++){
				
				EnemyFighterScript Enemy1 = Enemies[i].GetComponent(typeof (EnemyFighterScript)) as EnemyFighterScript;
				Enemy1.HoldFire = true;
			}
			
        }


    }

	/////////////////////////////////////////MENUS////////////////////////////
	public void EndMenu(){

		// Sets PauseMenuOn so per-frame play stops, reports game over, shows the end panel 3 units
		// ahead of the camera, pauses enemies, player bullets and missiles, destroys enemy bullets
		// and cancels all guns.
		ThemeMusic.Stop ();
		Volume = 0;
		PauseMenuOn = true;

		missionScript.GameOver ();

		MainCanvas.SetActive (true);
		MainCanvas.transform.position = MainCamera.transform.TransformPoint (0, 0, 3);
		// The canvas faces away from the camera, which is the orientation that lets the viewer
		// read it.
		MainCanvas.transform.rotation = Quaternion.LookRotation (MainCanvas.transform.position - MainCamera.transform.position, MainCamera.transform.up);
		EndGamePanel.SetActive (true);

        MissilePointerHolder.SetActive(false);
        EnemyLocator.SetActive(false);
		
		PlayPanel.SetActive (false);
		GameObject[] Enemies = GameObject.FindGameObjectsWithTag("PauseTargerEnemyShip");
		
		for (int i = 0; i<Enemies.Length; i++){
			
			EnemyFighterScript Enemy1 = Enemies[i].GetComponent(typeof (EnemyFighterScript)) as EnemyFighterScript;
			Enemy1.PauseMenuOn();
		}
		
		
		GameObject[] EnemiesBullet = GameObject.FindGameObjectsWithTag("PauseTargetEnemyBullet");
		
		for (int i = 0; i<EnemiesBullet.Length; i++){
			
			EnemyBulletScript BulletScr = EnemiesBullet[i].GetComponent(typeof (EnemyBulletScript)) as EnemyBulletScript;
			BulletScr.Destroy();
		}
		
		
		GameObject[] FighterBullets = GameObject.FindGameObjectsWithTag("PauseTargetFighterBullet");
		
		for (int i = 0; i<FighterBullets.Length; i++){
			
			FighterBulletScript Bullet = FighterBullets[i].GetComponent (typeof (FighterBulletScript)) as FighterBulletScript;
			Bullet.PauseMenuOn();
		}
		
		
		GameObject[] Missiles = GameObject.FindGameObjectsWithTag("PauseTargetMissile");
		
		for (int i = 0; i<Missiles.Length; i++){
			MissileScript Missile = Missiles[i].GetComponent (typeof (MissileScript)) as MissileScript;
			Missile.PauseMenuOn();
		}

		for (int i=0;i<FighterSelectedInfo.Length; i++) 
		{
			if (FighterSelectedInfo [i] < 6) 
			{
				CancelInvoke("Shooting"+i.ToString());
			}
		}
	}

	/// <summary>
	/// Ends the two-second lockout that follows each missile launch.
	/// </summary>
	void MissileDelayVoid(){MissileDelay = false;}

	void SortingEnemies () {
		// Runs every second: recenters head tracking, re-sorts enemies by distance and rewrites
		// the radar.
		InputTracking.Recenter();
		AutoFireBox = GameObject.FindGameObjectsWithTag ("Enemy");
		AutoFireBox = AutoFireBox.OrderBy (AutoFireBox => Vector3.Distance (AutoFireBox.transform.position, MainFighter.transform.position)).ToArray ();
		
		string[] radarLines = new string[5];
		for (int i = 0; i<5; i++) {
			if(i<AutoFireBox.Length){
				// Distance is shown in tenths of 500 units: 1234 units gives round(24.68) / 10 =
				// 2.5.
				radarLines [i] = AutoFireBox [i].transform.name+ "  " + Mathf.RoundToInt(Vector3.Distance(AutoFireBox [i].transform.position, MainFighter.transform.position)/50)/10f;
			}
		}
		
		// Slots without an enemy stay null and add nothing to the text.
		ProximityText.text = "RADAR:\n"+radarLines[0]+"\n"+radarLines[1]+"\n"+radarLines[2]+"\n"+radarLines[3]+"\n"+radarLines[4];

		// Each slot stores the health fraction lost over one second; if three seconds together
		// exceed 0.2, for example 2100 of 10000, the third warning plays.
		Counter++;
		if(Counter > 2){Counter =0;}
		SecDamage[Counter] = ((LastDamage - MainPlayerHealthCurrent)/MainPlayerHealth);
		LastDamage = MainPlayerHealthCurrent;

		if (SecDamage[0] + SecDamage[1] + SecDamage[2] >0.2f && ImpactSound[8].isPlaying == false) {
			ImpactSound [8].Stop ();
			ImpactSound[8].clip = WarningSounds [2];
			ImpactSound[8].Play();}

		
		
	}
	
	/// <summary>
	/// Opens the pause menu: stops music and guns, hides the HUD, places the canvas 3 units ahead
	/// of the ship, pauses every tagged enemy, bullet and missile, notifies the mission, and starts
	/// ActivePause.
	/// </summary>
	void PauseMenuActive () {
		
		PauseMenuOn = true;
		ThemeMusic.Stop ();
		Volume = 0;

		PointerArrow.enabled=false;
        MainPointer.SetActive(false);
		PlayPanel.SetActive (false);
        MainCanvas.SetActive(true);
		MainCanvas.transform.position = MainPlayer.transform.TransformPoint (0, 0, 3);
		MainCanvas.transform.rotation = Quaternion.LookRotation (MainCanvas.transform.position - MainCamera.transform.position, MainCamera.transform.up);
        PauseMenuPanel.SetActive(true);
		for (int i=0;i<FighterSelectedInfo.Length; i++) 
		{
			if (FighterSelectedInfo [i] < 6) 
			{
				CancelInvoke("Shooting"+i.ToString());
			}
		}
		GameObject[] Enemies = GameObject.FindGameObjectsWithTag("PauseTargerEnemyShip");
		
		for (int i = 0; i<Enemies.Length; i++){
			
			EnemyFighterScript Enemy1 = Enemies[i].GetComponent(typeof (EnemyFighterScript)) as EnemyFighterScript;
			Enemy1.PauseMenuOn();
		}
		
		
		GameObject[] EnemiesBullet = GameObject.FindGameObjectsWithTag("PauseTargetEnemyBullet");

		for (int i = 0; i<EnemiesBullet.Length; i++){
		
			EnemyBulletScript BulletScr = EnemiesBullet[i].GetComponent(typeof (EnemyBulletScript)) as EnemyBulletScript;
			BulletScr.PauseMenuOn();
		}
		
		
		GameObject[] FighterBullets = GameObject.FindGameObjectsWithTag("PauseTargetFighterBullet");
		
		for (int i = 0; i<FighterBullets.Length; i++){
			
			FighterBulletScript Bullet = FighterBullets[i].GetComponent (typeof (FighterBulletScript)) as FighterBulletScript;
			Bullet.PauseMenuOn();
		}
		
		
		GameObject[] Missiles = GameObject.FindGameObjectsWithTag("PauseTargetMissile");
		
		for (int i = 0; i<Missiles.Length; i++){
			MissileScript Missile = Missiles[i].GetComponent (typeof (MissileScript)) as MissileScript;
			Missile.PauseMenuOn();
		}
		
		missionScript.PauseOn ();
		// Re-pauses enemy ships every second, so ships that receive the tag after the menu opens
		// are paused too.
		InvokeRepeating ("ActivePause", 1f, 1f);
	}
	
	/// <summary>
	/// Repeats the enemy-ship pause while the pause menu stays open.
	/// </summary>
	void ActivePause() {
		GameObject[] Enemies = GameObject.FindGameObjectsWithTag("PauseTargerEnemyShip");
		
		
		for (int i = 0; i<Enemies.Length; i++){
			
			EnemyFighterScript Enemy1 = Enemies[i].GetComponent(typeof (EnemyFighterScript)) as EnemyFighterScript;
			Enemy1.PauseMenuOn();
		}
	}
	
	/// <summary>
	/// Closes the pause menu and resumes every tagged object; guns stay cancelled until FixedUpdate
	/// sees an enemy again and restarts them.
	/// </summary>
	void PauseMenuInactive () {
		CancelInvoke ("ActivePause");
		PauseMenuOn = false;
		ThemeMusic.Play ();
		PointerArrow.enabled=true;
        MainPointer.SetActive(true);
        MainCanvas.SetActive(false);
        PauseMenuPanel.SetActive(false);

		for (int i=0;i<FighterSelectedInfo.Length; i++) 
		{
			if (FighterSelectedInfo [i] < 6) 
			{
				CancelInvoke("Shooting"+i.ToString());
			}
		}
		GameObject[] Enemies = GameObject.FindGameObjectsWithTag("PauseTargerEnemyShip");
		
		for (int i = 0; i<Enemies.Length; i++){
			
			EnemyFighterScript Enemy1 = Enemies[i].GetComponent(typeof (EnemyFighterScript)) as EnemyFighterScript;
			Enemy1.PauseMenuOff();
		}
		
		
		GameObject[] EnemiesBullet = GameObject.FindGameObjectsWithTag("PauseTargetEnemyBullet");
		
		for (int i = 0; i<EnemiesBullet.Length; i++){
			
			EnemyBulletScript BulletScr = EnemiesBullet[i].GetComponent(typeof (EnemyBulletScript)) as EnemyBulletScript;
			BulletScr.PauseMenuOff();
		}
		
		
		GameObject[] FighterBullets = GameObject.FindGameObjectsWithTag("PauseTargetFighterBullet");
		
		for (int i = 0; i<FighterBullets.Length; i++){
			
			FighterBulletScript Bullet = FighterBullets[i].GetComponent (typeof (FighterBulletScript)) as FighterBulletScript;
			Bullet.PauseMenuOff();
		}
		
		
		GameObject[] Missiles = GameObject.FindGameObjectsWithTag("PauseTargetMissile");
		
		for (int i = 0; i<Missiles.Length; i++){
			MissileScript Missile = Missiles[i].GetComponent (typeof (MissileScript)) as MissileScript;
			Missile.PauseMenuOff();
		}
		
		PlayPanel.SetActive (true);
		missionScript.PauseOff ();				
	}

/////////////////////BUTTONS/////////////////

	public void ResumeButtonPointerEnter(){
		// Gaze selection: entering schedules the click after GazeTimer seconds and highlights the
		// button, and leaving cancels it, so only a steady gaze activates.
		gazedAt = true;
		SoundClick1.Play ();
			Invoke ("ResumeButtonClick", GazeTimer);
		MenuButtons [0].GetComponent<Image> ().overrideSprite = MenuButtonsImages[0];
	}
	public void ResumeButtonPointerExit(){
		gazedAt = false;
			CancelInvoke ("ResumeButtonClick");
		MenuButtons [0].GetComponent<Image> ().overrideSprite = null;
	}
	/// <summary>
	/// The 0.4-second delay lets the click tone play before the menu closes.
	/// </summary>
	void ResumeButtonClick(){
		SoundClickTone ();
		Invoke ("ResumeButtonClick1", 0.4f);
		}
	void ResumeButtonClick1 () {
		PauseMenuInactive ();
		MenuButtons [0].GetComponent<Image> ().overrideSprite = null;
	}
	
    /// Restart Button
	public void ReplayButtonPointerEnter(){
		// Highlights both images 1 and 3, which share this replay action.
		gazedAt = true;
		SoundClick1.Play ();
			Invoke ("ReplayButtonClick", GazeTimer);
		MenuButtons [1].GetComponent<Image> ().overrideSprite = MenuButtonsImages[1];
		MenuButtons [3].GetComponent<Image> ().overrideSprite = MenuButtonsImages[1];
	}
	public void ReplayButtonPointerExit(){
		gazedAt = false;
			CancelInvoke ("ReplayButtonClick");
		MenuButtons [1].GetComponent<Image> ().overrideSprite = null;
		MenuButtons [3].GetComponent<Image> ().overrideSprite = null;
	}
	/// <summary>
	/// Reports game over now and reloads through ViewCorrectionScene 0.4 seconds later.
	/// </summary>
	void ReplayButtonClick(){
		
		SoundClickTone ();
		Invoke ("ReplayButtonClick1", 0.4f);
		missionScript.GameOver ();
	}
	void ReplayButtonClick1 () {
		Application.LoadLevel("ViewCorrectionScene");
	}

	/// Exit Button
	public void ExitButtonPointerEnter(){
		// Highlights both images 2 and 4, which share this exit action.
		gazedAt = true;
		SoundClick1.Play ();
			Invoke ("ExitButtonClick", GazeTimer);
		MenuButtons [2].GetComponent<Image> ().overrideSprite = MenuButtonsImages[2];
		MenuButtons [4].GetComponent<Image> ().overrideSprite = MenuButtonsImages[2];
	}
	public void ExitButtonPointerExit(){
		gazedAt = false;
			CancelInvoke ("ExitButtonClick");
		MenuButtons [2].GetComponent<Image> ().overrideSprite = null;
		MenuButtons [4].GetComponent<Image> ().overrideSprite = null;
	}
	void ExitButtonClick(){
		
		SoundClickTone ();
		Invoke ("ExitButtonClick1", 0.4f);
		missionScript.GameOver ();
	}
	/// <summary>
	/// Shows the advert; the scene change waits for OnAdStatusChanged.
	/// </summary>
	void ExitButtonClick1 () {
		AdShown = true;
		vrAd.Show (true);
	}

	/// <summary>
	/// Schedules the win five seconds after the mothership falls and hides the missile pointer.
	/// </summary>
	public void MothershipDestroyed(){
		Invoke ("Finish", 5);
		MissilePointerHolder.SetActive (false);}
	/// <summary>
	/// Reports the finish to the mission and saves the GameWon flag.
	/// </summary>
	void Finish () {
		missionScript.GameFinished ();
		CryptoPlayerPrefsX.SetBool ("GameWon", true);
	}

	void SoundClickTone () {SoundClick.Play ();}

	/// <summary>
	/// A completed advert always goes to the briefing room; a failed one does so only after the
	/// exit button showed it.
	/// </summary>
	private void OnAdStatusChanged() {

		if (vrAd.IsFailed() && AdShown)
		{
			Application.LoadLevel("BriefingRoomScene");
		}
		if(vrAd.IsCompleted())
		{
			Application.LoadLevel("BriefingRoomScene");
		}
	}

}
