/*
 * Each frame, shows the arrows left for whichever score component sits on "scoreManager" and
 * publishes the coin reward those arrows are worth.
 */
using UnityEngine;

public class _NoOfAvlblAroows : MonoBehaviour {

	private UILabel noOfArrowsLbl;
	private GameObject scoreMgr;

	private int noOfAvlblArrowsInt;

	// Use this for initialization
	void Start () {

		noOfArrowsLbl = GetComponent<UILabel> ();
		scoreMgr = GameObject.Find ("scoreManager");
	}
	
	// Update is called once per frame
	void Update () {
		// The three checks are independent; if several components were present, the last one would
		// win.
		if (scoreMgr.GetComponent<_ArrowBassedScore> () != null) {
			noOfAvlblArrowsInt = _ArrowBassedScore._noOfArrows  - _ArrowBassedScore.noOfHittedArrows;
			noOfArrowsLbl.text = noOfAvlblArrowsInt.ToString ();
            // Each arrow left is worth 25 coins. For example, 3 arrows left gives 75, which
            // _ArrowBassedScore adds to "CoinsPref" on completion.
            DailogBoxScript.gotCoins = noOfAvlblArrowsInt * 25;
		}

		if (scoreMgr.GetComponent<_RapidScore> () != null) {
			noOfAvlblArrowsInt = _RapidScore._noOfArrows  - _RapidScore.noOfTargetHit;
			noOfArrowsLbl.text = noOfAvlblArrowsInt.ToString ();
            DailogBoxScript.gotCoins = noOfAvlblArrowsInt * 25;
        }

        if (scoreMgr.GetComponent<ArrowAndTargetBassed>() != null)
        {
            noOfAvlblArrowsInt = ArrowAndTargetBassed.__noOfArrows - ArrowAndTargetBassed._noOfHittedArrows;
            noOfArrowsLbl.text = noOfAvlblArrowsInt.ToString();
            DailogBoxScript.gotCoins = noOfAvlblArrowsInt * 25;
        }
    }
}
