using UnityEngine;
using UnityEngine.UI;

public class HangerButton : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This only logs. Being public and parameterless lets UI events bind to it.
	/// </summary>
	public void PointerEnter (){
			Debug.Log ("enter");
	}
}
