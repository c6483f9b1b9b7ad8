using UnityEngine;

/// <summary>
/// Rapid mode: noOfTargetHit counts the arrows fired (shooot adds one per shot), and the level fails
/// once every arrow is used.
/// </summary>
public class _RapidScore : MonoBehaviour {

	public int noOfArrows;
	public int targetScore;
	public static int _noOfArrows, noOfTargetHit, _targetScore;

	// Use this for initialization
	void Start () {
		noOfTargetHit = 0;
		// Bought arrows add to the scene's count, as in _ArrowBassedScore.
		_noOfArrows = noOfArrows + PlayerPrefs.GetInt ("purchasedArrow");
		_targetScore = targetScore;
	}

	// Called on each miss.
	public static void calRapidScore()
	{
		if (noOfTargetHit >= _noOfArrows) {
			PlayerPrefs.SetInt ("purchasedArrow", 0);
			shooot.isLevelfailed = true;
		}
	}
}
