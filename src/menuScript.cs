using UnityEngine;

public class menuScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Loads the scene named "archery"; renaming that scene breaks this call.
	/// </summary>
	public void loadGame()
	{
		Application.LoadLevel("archery");
	}
}
