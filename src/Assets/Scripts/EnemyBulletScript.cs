/*
 * An enemy bullet that casts a 6-unit ray forward against the player's fighter box collider on
 * each physics step; it finds that collider once, by the FighterBody tag. A hit sends ApplyDamage
 * with the damage the firing ship set and destroys the bullet, as does flying 600 units from its
 * start.
 */
using UnityEngine;

public class EnemyBulletScript : MonoBehaviour {

	public float BulletDamage;
	private Vector3 StartPos;
	private Vector3 VelocitySave;
	private Rigidbody rb;
	private BoxCollider FighterCollider;

	void Start () {
		rb = GetComponent<Rigidbody>();
		StartPos = transform.position;
		GameObject FighterBody = GameObject.FindGameObjectWithTag ("FighterBody");
		if (FighterBody != null) {
			FighterCollider = FighterBody.GetComponent<BoxCollider>();
		}
	}

	void FixedUpdate () {
		RaycastHit Hit;
		if ((FighterCollider != null)
		    && (FighterCollider.Raycast (new Ray (transform.position, transform.forward), out Hit, 6.0f))) {
			Hit.transform.SendMessage ("ApplyDamage", BulletDamage);
			Destroy ();
		}

		if (Vector3.Distance (StartPos, transform.position) > 600.0f) {
			Destroy ();
		}
	}

	public void Destroy () {
		Destroy (gameObject);
	}

	public void PauseMenuOn () {
		VelocitySave = rb.velocity;
		rb.Sleep ();
	}

	public void PauseMenuOff () {
		rb.WakeUp ();
		rb.velocity = VelocitySave;
	}
}
