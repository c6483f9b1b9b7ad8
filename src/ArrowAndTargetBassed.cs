using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// _ArrowBassedScore's rule under its own statics; RapidTarget objects are not counted as targets,
/// as arrowScript counts no RapidTarget hit for this mode.
/// </summary>
public class ArrowAndTargetBassed : MonoBehaviour {

	public int noOfArrows;
	public static int __noOfArrows, _noOfHittedArrows, __noOfTarget, _noOfTargetHittedByArrow;
	private static bool isOnceCompleted, isOnceFailed;

	// Use this for initialization
	void Start () {
		_noOfHittedArrows = 0;
		_noOfTargetHittedByArrow = 0;
		__noOfTarget = 0;
		foreach (GameObject target in GameObject.FindGameObjectsWithTag ("Target")) {
			if (target.name != "RapidTarget") {
				__noOfTarget++;
			}
		}
		// Bought arrows add to the level's own; both the completion and the failure branch below
		// set the bought count back to 0.
		__noOfArrows = noOfArrows + PlayerPrefs.GetInt ("purchasedArrow");
		isOnceCompleted = isOnceFailed = false;
	}

	public static void calculateArrowBassedScore()
	{
		// Completion needs every counted target hit within the arrow allowance; isOnceCompleted
		// keeps the coins from being paid twice.
		if (!isOnceCompleted && _noOfHittedArrows <= __noOfArrows && _noOfTargetHittedByArrow >= __noOfTarget) {
			PlayerPrefs.SetInt ("purchasedArrow", 0);
			PlayerPrefs.SetInt ("CoinsPref", PlayerPrefs.GetInt ("CoinsPref") + DailogBoxScript.gotCoins);
			isOnceCompleted = true;
			shooot.isLevelCompleted = true;
			string levelName = SceneManager.GetActiveScene ().name;
			if (PlayerPrefs.GetInt ("modeValue") == 2) {
				// Unlocks the next level by name, so "L4" sets key "L5". The name must be one
				// letter then a number, or int.Parse throws.
				PlayerPrefs.SetInt ("L" + (int.Parse (levelName.Substring (1)) + 1).ToString (), 1);
			}
			else if (PlayerPrefs.GetInt ("modeValue") == 3) {
				PlayerPrefs.SetInt ("A" + (int.Parse (levelName.Substring (1)) + 1).ToString (), 1);
			}
		}

		// Fails only with every arrow used and a target left, so a last arrow that clears the last
		// target completes instead.
		if (!isOnceFailed && _noOfHittedArrows >= __noOfArrows && _noOfTargetHittedByArrow < __noOfTarget) {
			PlayerPrefs.SetInt ("purchasedArrow", 0);
			isOnceFailed = true;
			shooot.isLevelfailed = true;
		}
	}
}
