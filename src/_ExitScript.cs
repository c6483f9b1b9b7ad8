using UnityEngine;

public class _ExitScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape maps to the Android back button.
		if (Input.GetKey (KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
