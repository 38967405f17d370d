/*
 * Orders gun objects by name with ordinal comparison, so Gun10 would sort before Gun2.
 */
using UnityEngine;
using System.Collections;

public class MainFighterGunSorter : IComparer {

	int IComparer.Compare (object x, object y) {
		return string.CompareOrdinal (((GameObject)x).name, ((GameObject)y).name);
	}
}
