using UnityEngine;


public class First : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("StartMenu", 2.0f);
	}

	/// <summary>
	/// Invoke calls this by its name only, so renaming it silently stops the scene load.
	/// </summary>
	void StartMenu(){
		Application.LoadLevel ("StartMenu");
		}
}
