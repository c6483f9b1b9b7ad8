using UnityEngine;

/// <summary>
/// Moves mode: the level completes once the target hits reach the number of moves.
/// </summary>
public class _ScoreManager : MonoBehaviour {

	public int noOfMoves;
	public static int _noOfMoves, noOftargetHit;

	// Use this for initialization
	void Start () {
		noOftargetHit = 0;
		_noOfMoves = noOfMoves;
	}

	public static void calculateScoreOnHit(int hits)
	{
		if (hits >= _noOfMoves) {
			shooot.isLevelCompleted = true;
		}
	}
}
