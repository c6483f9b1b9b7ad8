/*
 * At Start, the stored "bowSelctionValue" enables the matching bow and arrow pair and disables the
 * other two pairs. It also sets the y of this object's TweenPosition target to a height for that
 * bow, keeping x and z.
 */
using UnityEngine;

public class _BowSelectorScript : MonoBehaviour {
	public GameObject greenBow, snowBow, lavaBow;
	public GameObject greenArrow, snowArrow, lavaArrow;

	private TweenPosition flectTween;
	// Use this for initialization

	void Start () {

		// Values outside 0–2 leave all six objects and the tween target as they were set in the
		// scene.
		if (PlayerPrefs.GetInt ("bowSelctionValue") == 0) {
			greenBow.SetActive(true);
			greenArrow.SetActive(true);
			 
			snowBow.SetActive(false);
			snowArrow.SetActive(false);

			lavaBow.SetActive(false);
			lavaArrow.SetActive(false);

			// Only the y coordinate is replaced; the tween's x and z targets are read back and
			// kept.
			GetComponent<TweenPosition>().to = new Vector3(GetComponent<TweenPosition>().to.x , -0.37f,GetComponent<TweenPosition>().to.z);
		}

		else if (PlayerPrefs.GetInt ("bowSelctionValue") == 1) {
			greenBow.SetActive(false);
			greenArrow.SetActive(false);
			
			snowBow.SetActive(true);
			snowArrow.SetActive(true);
			
			lavaBow.SetActive(false);
			lavaArrow.SetActive(false);

			GetComponent<TweenPosition>().to = new Vector3(GetComponent<TweenPosition>().to.x , -0.35f,GetComponent<TweenPosition>().to.z);
			
		}

		else if (PlayerPrefs.GetInt ("bowSelctionValue") == 2) {
			greenBow.SetActive(false);
			greenArrow.SetActive(false);
			
			snowBow.SetActive(false);
			snowArrow.SetActive(false);

			
			lavaBow.SetActive(true);
			lavaArrow.SetActive(true);

			GetComponent<TweenPosition>().to = new Vector3(GetComponent<TweenPosition>().to.x , -0.33f,GetComponent<TweenPosition>().to.z);

			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
