using UnityEngine;
using UnityEngine.SceneManagement;

public class _LavelLoaderScrpt : MonoBehaviour {
	// Use this for initialization
	public UILabel levelNo;
	void Start () {
	
		// The button object's name is the scene it loads, so it doubles as the label.
		levelNo.text = gameObject.name;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onLevelLoad()
	{
		SceneManager.LoadScene (gameObject.name);
		// load Levels
	}
}
