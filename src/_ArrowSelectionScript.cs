/*
 * Every frame, the stored "bowSelctionValue" (0, 1 or 2) decides which of the three arrow objects
 * is shown, and the other two are hidden. Any other value leaves their active states unchanged.
 */
using UnityEngine;

public class _ArrowSelectionScript : MonoBehaviour {
	public GameObject greenArrow, frozenArrow, lavaArrow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("bowSelctionValue") == 0) {
			greenArrow.SetActive(true);
			frozenArrow.SetActive(false);
			lavaArrow.SetActive(false);
		}
		else if (PlayerPrefs.GetInt ("bowSelctionValue") == 1) {
			greenArrow.SetActive(false);
			frozenArrow.SetActive(true);
			lavaArrow.SetActive(false);
		}
		else if (PlayerPrefs.GetInt ("bowSelctionValue") == 2) {
			greenArrow.SetActive(false);
			frozenArrow.SetActive(false);
			lavaArrow.SetActive(true);
		}
	}
}
