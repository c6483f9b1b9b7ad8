/*
 * Each frame, fills this label from the score component on "scoreManager", using the static
 * counters that the score scripts keep.
 */
using UnityEngine;

public class _NoOfTarget : MonoBehaviour {

	private UILabel targetLbl;
	private GameObject scoreMgr;

	// Use this for initialization
	void Start () {
		targetLbl = GetComponent<UILabel> ();
		scoreMgr = GameObject.Find ("scoreManager");
	}
	
	// Update is called once per frame
	void Update () {
		if (scoreMgr.GetComponent<_ArrowBassedScore> () != null) {
			// Shows the targets still standing. For example, 4 targets with 1 hit shows 3.
			targetLbl.text = (_ArrowBassedScore._noOfTarget - _ArrowBassedScore.noOfTargetHittedByArrow).ToString ();
		
		}
		if (scoreMgr.GetComponent<_ScoreManager> () != null) {
			// For _ScoreManager, the label shows moves left rather than targets.
			targetLbl.text = (_ScoreManager._noOfMoves - _ScoreManager.noOftargetHit).ToString ();
			
		}
		if (scoreMgr.GetComponent<_RapidScore> () != null) {
			// Rapid mode shows the target score, not a count of what remains.
			targetLbl.text = (_RapidScore._targetScore).ToString ();
			
		}

        if (scoreMgr.GetComponent<ArrowAndTargetBassed>() != null)
        {
            targetLbl.text = (ArrowAndTargetBassed.__noOfTarget - ArrowAndTargetBassed._noOfTargetHittedByArrow).ToString();

        }
    }
}
