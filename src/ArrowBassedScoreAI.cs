using UnityEngine;

/// <summary>
/// The arrow rule for the AI level: every target hit within the arrows completes it, and every
/// arrow used with a target left fails it.
/// </summary>
public class ArrowBassedScoreAI : MonoBehaviour {

	public int noOfArrows;
	public static int noOfHittedArrows, noOfTargetHittedByArrow;
	private static int _noOfArrows, _noOfTarget;

	// Use this for initialization
	void Start () {
		noOfHittedArrows = 0;
		noOfTargetHittedByArrow = 0;
		_noOfArrows = noOfArrows;
		_noOfTarget = GameObject.FindGameObjectsWithTag ("Target").Length;
	}

	public static void calculateArrowBassedScore()
	{
		if (noOfHittedArrows <= _noOfArrows && noOfTargetHittedByArrow >= _noOfTarget) {
			shoootAI.isAILevelCompleted = true;
		}
		if (noOfHittedArrows >= _noOfArrows && noOfTargetHittedByArrow < _noOfTarget) {
			shoootAI.isAILevelfailed = true;
		}
	}
}
