using UnityEngine;

/// <summary>
/// The moves rule for the AI level: it completes once the target hits reach the number of moves.
/// </summary>
public class ScoreManagerAI : MonoBehaviour {

	public int noOfMoves;
	public static int noOftargetHit;
	private static int _noOfMoves;

	// Use this for initialization
	void Start () {
		noOftargetHit = 0;
		_noOfMoves = noOfMoves;
	}

	public static void calculateScoreOnHit(int hits)
	{
		if (hits >= _noOfMoves) {
			shoootAI.isAILevelCompleted = true;
		}
	}
}
