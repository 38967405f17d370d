/*
 * Fighter bullet: its light range grows for one second (until Change runs) and then shrinks, and
 * each physics step it casts a 5-unit forward ray against the enemy mesh colliders found at Start.
 * On a hit it sends ApplyDamage with the value from BulletInfo, spawns a hit effect parented to
 * the target, and removes itself. It also removes itself once 600 units from spawn.
 */
using UnityEngine;

public class FighterBulletScript : MonoBehaviour
{

	private bool Large;
	private Vector3 StartPos;
	public GameObject HitEffect;
	
	private GameObject[] Enemies;
	private MeshCollider[] EnemyMeshCollider;
	
	private float BulletDamage;
	
	private Vector3 VelocitySave;
	private Rigidbody rb;

	private bool pauseMenuOn = false;
	
	void Start () {
		rb = GetComponent<Rigidbody>();
		Large = true;
		Invoke ("Change", 1.0f);
		
		StartPos = transform.position;
		
		Enemies = GameObject.FindGameObjectsWithTag ("EnemyMesh");
		EnemyMeshCollider = new MeshCollider[Enemies.Length];
		for (int i = 0; i < Enemies.Length; i++) {
			EnemyMeshCollider[i] = Enemies[i].GetComponent<MeshCollider>();
		}
	}
	
	void FixedUpdate () {
		if(Large && !pauseMenuOn){
			GetComponent<Light>().range += Time.deltaTime*1.0f;
		}
		if(!Large && GetComponent<Light>().range >= 0.0f && !pauseMenuOn){
			GetComponent<Light>().range -= Time.deltaTime*1.0f;
		}
		
		
		// Enemies spawned after Start are not in this array; hits on an object named Fighter are
		// skipped.
		for (int i = 0; i < EnemyMeshCollider.Length; i++) {
			RaycastHit Hit;
			if ((EnemyMeshCollider[i] != null)
			    && (EnemyMeshCollider[i].Raycast (new Ray (transform.position, transform.forward), out Hit, 5.0f))
			    && (Hit.transform.name != "Fighter")) {
				Hit.transform.SendMessage ("ApplyDamage", BulletDamage);
				GameObject HitEffectStart = Instantiate (HitEffect, Hit.point, Quaternion.identity)as GameObject;
				HitEffectStart.transform.parent = Hit.transform;
					Destroy();
					break;
			}
		}

		if (Vector3.Distance (StartPos, transform.position) > 600.0f) {
			Destroy ();
		}
	}
	
	void Destroy(){
		Destroy (gameObject);	
	}
	
	void Change(){
		Large = false;
	}

	public void BulletInfo(int BulletInf){
		BulletDamage = BulletInf;
	}

	public void PauseMenuOn(){
		pauseMenuOn = true;
		// Velocity is stored before Sleep so PauseMenuOff can restore it after WakeUp.
		VelocitySave = rb.velocity;
		rb.Sleep ();
	}
	
	public void PauseMenuOff(){
		pauseMenuOn = false;
		rb.WakeUp ();
		rb.velocity = VelocitySave;
	}


}
