/*
 * Homing missile: it sinks under a small downward force, ignites after one second, turns toward
 * Target and, within 15 units, spawns an explosion, notifies MainPlayerScript and destroys itself.
 * Timed steps use Invoke, so pausing cancels them and resuming reschedules them from Timer, the
 * physics time since the last step.
 */
using UnityEngine;

public class MissileScript : MonoBehaviour {

	public bool Thrust;
	float maximumSpeed;
	public Rigidbody Missile;
	public GameObject AfterBurner;
	public GameObject Target;
	public BoxCollider TargetCollider;
	public GameObject Explosion;
	public GameObject FinalExplosion;
	public bool MotherShipTarget;
	bool AntiGravityForce;
	GameObject mainPlayer;
	MainPlayerScript mainPlayerScr;
	public bool pauseMenuOn;
	Rigidbody rb;
	public Vector3 Velocity;
	public float Timer;
	public float TimerSaved;
	public bool ThrustInvoking;
	public bool AntiGravityInvoking;
	public bool BattleshipTarget;


	void Start () 
	{
		rb = GetComponent<Rigidbody> ();
		Thrust = false;
		Invoke ("ThrustOn", 1f);
		maximumSpeed = 100f;
		Invoke ("SelfDestroy", 15f);
		AntiGravityForce = true;
		mainPlayer = GameObject.Find ("MainPlayer");
		mainPlayerScr = (MainPlayerScript)mainPlayer.GetComponent (typeof(MainPlayerScript));
		Timer = 0f;

	}


	void Update () 
	{

		if (Thrust && Target != null) 
		{
			if (Vector3.Distance (transform.position, Target.transform.position) <= 15f) 
			{
				if (!MotherShipTarget) 
				{
					Instantiate (Explosion, Target.transform.position, Quaternion.identity);									
				}
				if (MotherShipTarget) 
				{
					Instantiate (FinalExplosion, Target.transform.position, Quaternion.identity);
					mainPlayerScr.MothershipDestroyed ();
				}

				// Battleship targets are left to their EnemyFighterScript; any other target is
				// destroyed and counted.
				if (BattleshipTarget) 
				{
					EnemyFighterScript crashScript = (EnemyFighterScript)Target.GetComponent (typeof(EnemyFighterScript));
					crashScript.BattleShipMissile ();
				}

				if (!BattleshipTarget) 
				{
					Destroy (Target);
					mainPlayerScr.GeneratorsDestroyed ++;
					// Clears the player's lock only when this missile's target was the locked one.
					if (mainPlayerScr.LockedTarget == Target)
						mainPlayerScr.MissileTargetSet = false;
					mainPlayerScr.FindEnemiesDelay ();
				}
				Destroy (this.gameObject);
			}
		}
	}


	void FixedUpdate ()
	{
		if (!pauseMenuOn) 
		{
			Timer += Time.deltaTime;
			if (!Thrust && !BattleshipTarget) {
				Missile.AddForce (-transform.up * 3f);
			}
			if (Thrust) {
				Missile.AddForce (transform.forward * 20f);

				if (Target != null) {
					Quaternion q = Quaternion.LookRotation (Target.transform.position - transform.position, Vector3.forward);
					if (BattleshipTarget) 
					{
						// Battleships are aimed at a point 10 units along their local forward
						// axis.
						q = Quaternion.LookRotation (Target.transform.TransformPoint(0f,0f,10f) - transform.position, Vector3.forward);
					}
					// Turns 10% of the remaining angle each physics step.
					transform.rotation = Quaternion.Lerp (transform.rotation, q, .1f);
				}
			}
			float magnitude = Vector3.Magnitude (Missile.velocity);
			if (magnitude > maximumSpeed) 
			{   //if magnitude greater than allowed speed
				// Example: at speed 130 with cap 100, a force of 30 opposes the velocity, so
				// excess speed decays rather than being clamped.
				float overcomeSpeed = magnitude - maximumSpeed;  
				Vector3 direction = Missile.velocity.normalized;
				Vector3 overcomeVelocity = direction * overcomeSpeed;	
				Missile.AddForce (-overcomeVelocity);	
			}		
		}
	}


	void ThrustOn()
	{
		Missile.angularVelocity = Vector3.zero;
		AfterBurner.SetActive (true);
		Invoke ("AntiGravity", 1f);
		Missile.isKinematic = false;
		Thrust = true;
		Timer = 0f;
	}
		
	void SelfDestroy ()
	{
		Destroy (this.gameObject);
	}
		
	void AntiGravity ()
	{
		AntiGravityForce = false;
		Timer = 0f;
	}

	public void PauseMenuOn()
	{
		pauseMenuOn = true;
		// Saved because Sleep halts the body; PauseMenuOff restores it.
		Velocity = rb.velocity;

		rb.Sleep ();		

		// Remember which step was pending before everything is cancelled.
		if (IsInvoking ("ThrustOn")) 
		{
			ThrustInvoking = true;
		}

		if (IsInvoking ("AntiGravity"))
		{
			AntiGravityInvoking = true;
		}

		CancelInvoke("ThrustOn");
		CancelInvoke("AntiGravity");
		CancelInvoke("SelfDestroy");
	}

	public void PauseMenuOff()
	{
		pauseMenuOn = false;
		rb.WakeUp ();
		rb.velocity = Velocity;

		if (ThrustInvoking) 
		{
			// Thrust was due at 1s: if Timer is 0.4, it fires in 0.6s and self-destruction, 15s
			// after launch, in 14.6s.
			float val = 1f - Timer;
			if (val < 0f)
				val = 0f;			
			Invoke ("ThrustOn", val);		
			Invoke ("SelfDestroy", 15f - Timer);
		}

		if (AntiGravityInvoking) 
		{
			float val = 1f - Timer;
			if (val < 0f)
				val = 0f;			
			Invoke ("AntiGravity", val);		
			// Timer restarted at ignition (1s), so 14 - Timer remains of the 15s life.
			Invoke ("SelfDestroy", 14f - Timer);
		}

		if (!ThrustInvoking && !AntiGravityInvoking) 
		{
			// Timer restarted at the 2s step, leaving 13 - Timer, clamped at zero.
			float val = 13f - Timer;
			if (val < 0f)
				val = 0f;
			Invoke ("SelfDestroy", val);
		}
		ThrustInvoking = false;
		AntiGravityInvoking = false;
	}

}
