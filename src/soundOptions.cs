using UnityEngine;

public class soundOptions : MonoBehaviour {

	private bool isMuted;
	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad(this);
		isMuted = false;
		Application.LoadLevel("menu");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.M))
		{
			isMuted = !isMuted;
		}
		// Volume is reapplied every frame, so any other change to it is overwritten.
		if(isMuted == true)
		{
			GetComponent<AudioSource>().volume = 0;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0.25f;
		}
	}
}
