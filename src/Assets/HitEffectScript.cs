using UnityEngine;

public class HitEffectScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("SelfDestroy", 0.5f);
	}
	
	public void SelfDestroy() {
		Destroy (gameObject);
	}
}
