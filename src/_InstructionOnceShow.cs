using UnityEngine;

public class _InstructionOnceShow : MonoBehaviour {
	public GameObject instrucionObj;
	// Use this for initialization
	void Start () {
	
		instrucionObj.SetActive (false);
		// A missing key reads as 0, so the instructions appear on the first run only.
		if (PlayerPrefs.GetInt ("isOnceInstruction") == 0) {
			instrucionObj.SetActive(true);
			PlayerPrefs.SetInt("isOnceInstruction",1);

		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
