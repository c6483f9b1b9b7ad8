/*
 * Runs an arrow-limited level. Start counts the objects tagged "Target" and sets the arrow
 * allowance, which adds any purchased arrows. Other scripts raise the static counters and then
 * call calculateArrowBassedScore, which decides whether the level is completed or failed and sets
 * the matching shooot flag. Two static flags, reset in Start, make each outcome fire only once per
 * level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class _ArrowBassedScore : MonoBehaviour {

	public int noOfArrows;
	public static int noOfHittedArrows;
	public static int noOfTargetHittedByArrow;
	private static bool isOnceCompleted,isOnceFailed;
	public int noOfTarget;
	public static int _noOfTarget, _noOfArrows;
	// Use this for initialization
	void Start () {
		noOfHittedArrows = 0;
		noOfTargetHittedByArrow = 0;
		noOfTarget = GameObject.FindGameObjectsWithTag ("Target").Length;
		_noOfTarget = noOfTarget;
        // The "purchasedArrow" bonus is reset to 0 on either outcome, so bought arrows last for
        // one level only.
        _noOfArrows = noOfArrows + PlayerPrefs.GetInt("purchasedArrow");
		isOnceCompleted = isOnceFailed = false;
	}

    public static void  calculateArrowBassedScore()
	{

		if (!isOnceCompleted) {
			// When the arrows used equal the allowance, both blocks run, but the target test
			// splits them. For example, with 5 of 5 arrows used, hitting 3 of 3 targets completes
			// the level, and hitting 2 of 3 fails it.
			if (noOfHittedArrows <= _noOfArrows) {
				print ("noOfHittedArrows:   " + noOfHittedArrows);

				if (noOfTargetHittedByArrow >= _noOfTarget) {

                    PlayerPrefs.SetInt("purchasedArrow", 0);

                    // The reward comes from DailogBoxScript.gotCoins, which _NoOfAvlblAroows sets
                    // every frame from the arrows left.
                    PlayerPrefs.SetInt("CoinsPref", PlayerPrefs.GetInt("CoinsPref") + DailogBoxScript.gotCoins);

					print ("******LEVEL COMPLETED*********");
					isOnceCompleted = true;
					shooot.isLevelCompleted = true;
					// level unlocking
                    if (PlayerPrefs.GetInt("modeValue") == 2)
                    {
                        // The scene name after its one-letter prefix is parsed as the level
                        // number, and the next level is unlocked. For example, "L3" sets "L4" to
                        // 1.
                        PlayerPrefs.SetInt("L" + ((int.Parse(SceneManager.GetActiveScene().name.Substring(1, (SceneManager.GetActiveScene().name.Length) - 1))) + 1).ToString(), 1);
                    }

                else if(PlayerPrefs.GetInt("modeValue") == 3)
                    {
                        PlayerPrefs.SetInt("A" + ((int.Parse(SceneManager.GetActiveScene().name.Substring(1, (SceneManager.GetActiveScene().name.Length) - 1))) + 1).ToString(), 1);
                    }


            }
            }
		}

		

		if (!isOnceFailed) {
				if (noOfHittedArrows >= _noOfArrows) {
					if (noOfTargetHittedByArrow < _noOfTarget) {

                    PlayerPrefs.SetInt("purchasedArrow", 0);

                    
                        print ("************LEVEL FAILED************");

						isOnceFailed = true;
						shooot.isLevelfailed = true;

					}
				}
		}
	}
}
