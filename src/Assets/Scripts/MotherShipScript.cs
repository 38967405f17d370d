/*
 * Each frame shows or hides the Shield object to match ShieldActive, calling SetActive only when
 * they differ.
 */
using UnityEngine;

public class MotherShipScript : MonoBehaviour {

	public bool ShieldActive = true;
	public GameObject Shield;

	void Update () {
		if (Shield.activeSelf != ShieldActive) {
			Shield.SetActive (ShieldActive);
		}
	}
}
