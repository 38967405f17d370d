/*
 * Flies an enemy ship at the player, or at the base at the origin for a suicide bomber, and fires
 * at the player on a timer. Ramming, damage and missile hits all end in Explode, which reports the
 * kill to the mission controller, destroys the group root and asks the player script to refresh
 * its enemy search.
 */
using UnityEngine;

public class EnemyFighterScript : MonoBehaviour {

	public int EnemyType;
	public float BulletDamage;
	public float BulletFR;
	public float BulletSpeed;
	public float EnemyFighterSpeed;
	public float EnemyFighterMobility;
	public float EnemyFighterCurrentSpeed;
	public float EnemyFighterCurrentMobility;
	public float MaxHealth;
	public float HealthCurrent;
	public float ShieldHP;
	public bool SuicideBomber;
	public bool HoldFire;
	public Rigidbody EnemyBullet;
	public GameObject Explosion;
	public float FireRange = 300f;
	public float FireAngle = 15f;
	public float BreakOffRange = 40f;

	public float Health {
		get { return HealthCurrent / MaxHealth; }
	}

	GameObject MainPlayer;
	MainPlayerScript MainPlayerScr;
	MissionScript missionScript;
	//The base: where the player starts the mission
	Vector3 BasePos = Vector3.zero;
	bool pauseMenuOn;
	bool breakingOff;
	bool dead;

	void Start () {
		MainPlayer = GameObject.Find ("MainPlayer");
		MainPlayerScr = (MainPlayerScript)MainPlayer.GetComponent (typeof(MainPlayerScript));
		missionScript = (MissionScript)GameObject.Find ("Ms").GetComponent (typeof(MissionScript));
		if (!SuicideBomber) {
			// The first shot comes after BulletFR seconds and then every BulletFR; suicide bombers
			// never fire.
			InvokeRepeating ("Fire", BulletFR, BulletFR);
		}
	}

	void FixedUpdate () {
		if (dead) {
			return;
		}
		Vector3 target = MainPlayer.transform.position;
		if (SuicideBomber) {
			target = BasePos;
		}
		//Close in, fly past, and come around again once out of range
		float distance = Vector3.Distance (transform.position, target);
		// Two thresholds: closer than BreakOffRange it stops turning and flies straight, and it
		// turns again only once beyond FireRange; with the defaults of 40 and 300, a ship at 100
		// keeps whichever mode it had.
		if (distance < BreakOffRange) {
			breakingOff = true;
		}
		if (distance > FireRange) {
			breakingOff = false;
		}
		if (!breakingOff) {
			Quaternion look = Quaternion.LookRotation (target - transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, look, EnemyFighterCurrentMobility);
		}
		transform.Translate (Vector3.forward * Time.deltaTime * EnemyFighterCurrentSpeed);

		// A bomber within 20 units of the base explodes and is counted as 5, not as its own
		// EnemyType.
		if (SuicideBomber && distance < 20f) {
			Explode (5);
		}
	}

	void Fire () {
		Vector3 toPlayer = MainPlayer.transform.position - transform.position;
		// Fires only if unpaused, not held, alive, within FireRange and within FireAngle degrees
		// of its nose; the bullet itself is aimed straight at the player.
		if (pauseMenuOn || HoldFire || dead || toPlayer.magnitude > FireRange || Vector3.Angle (transform.forward, toPlayer) > FireAngle) {
			return;
		}
		Rigidbody Bullet = Instantiate (EnemyBullet, transform.position, Quaternion.LookRotation (toPlayer)) as Rigidbody;
		Bullet.velocity = Bullet.transform.forward * BulletSpeed;
		EnemyBulletScript BulletScr = Bullet.GetComponent (typeof(EnemyBulletScript)) as EnemyBulletScript;
		BulletScr.BulletDamage = BulletDamage;
	}

	public void ApplyDamage (float damage) {
		// Damage at or below ShieldHP is ignored whole; above it the full amount is taken, so with
		// ShieldHP 10 a hit of 12 removes 12.
		if (damage > ShieldHP) {
			HealthCurrent -= damage;
		}
		if (HealthCurrent <= 0) {
			HealthCurrent = 0;
			Explode (EnemyType);
		}
	}

	public void BattleShipMissile () {
		HealthCurrent = 0;
		Explode (EnemyType);
	}

	void Explode (int counted) {
		if (dead) {
			return;
		}
		dead = true;
		Instantiate (Explosion, transform.position, Quaternion.identity);
		missionScript.DeathCounter (counted);
		Destroy (transform.root.gameObject);
		MainPlayerScr.FindEnemiesDelay ();
	}

	public void PauseMenuOn () {
		pauseMenuOn = true;
		EnemyFighterCurrentSpeed = 0;
		EnemyFighterCurrentMobility = 0;
	}

	public void PauseMenuOff () {
		pauseMenuOn = false;
		EnemyFighterCurrentSpeed = EnemyFighterSpeed;
		EnemyFighterCurrentMobility = EnemyFighterMobility;
	}
}
