/*
 * Each frame copies the ship's position and rotation onto this aim box, which sits beside the ship
 * rather than under it.
 */
using UnityEngine;

public class EnemyAutoFireBoxFollowScript : MonoBehaviour {

	public GameObject MainAstraObject;
	public GameObject SearchLight;

	void Update () {
		if (MainAstraObject != null) {
			transform.position = MainAstraObject.transform.position;
			transform.rotation = MainAstraObject.transform.rotation;
		}
	}
}
