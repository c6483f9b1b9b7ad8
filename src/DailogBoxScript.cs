using UnityEngine;

/// <summary>
/// The level's result dialog: shows the complete or the failed dialog once shooot's GUI flags say so.
/// </summary>
public class DailogBoxScript : MonoBehaviour {

	// Coins the level pays on completion, kept up to date by _NoOfAvlblAroows.
	public static int gotCoins;
	public GameObject levelCompletedDialog, levelFailedDialog;

	// Update is called once per frame
	void Update () {
		if (shooot.isLevelCompleted) {
			levelCompletedDialog.SetActive (true);
		}
		else if (shooot.isLevelfailed) {
			levelFailedDialog.SetActive (true);
		}
	}
}
