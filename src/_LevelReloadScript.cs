/*
 * Buttons for the level-end and pause panels. Start shows or hides the seventh child depending on
 * which score component sits on "scoreManager". The reload, home and next buttons each show an
 * interstitial ad first, then load a scene chosen from "modeValue" and the current scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _LevelReloadScript : MonoBehaviour {

	private GameObject scrManager;
	// Use this for initialization
	void Start () {
		scrManager = GameObject.Find ("scoreManager");
		// The seventh child is shown for _RapidScore and ArrowAndTargetBassed and hidden for
		// _ArrowBassedScore. If none of these is present, it keeps its scene state.
		if (scrManager.GetComponent<_RapidScore> () != null) {

			transform.GetChild(6).gameObject.SetActive(true);

		}
		else if(scrManager.GetComponent<_ArrowBassedScore>() != null)
		{
			transform.GetChild(6).gameObject.SetActive(false);

		}

		else if(scrManager.GetComponent<ArrowAndTargetBassed>() != null)
		{
			transform.GetChild(6).gameObject.SetActive(true);

		}

	}

	public void isReloadClick()
	{
        AdMobManager._AdMobInstance.showInterstitial();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	public void onHomeClick()
	{
        AdMobManager._AdMobInstance.showInterstitial();

        // Mode 1 goes to the target level page, 2 to rescue and 3 to arcade. Other values load
        // nothing after the ad.
        if (PlayerPrefs.GetInt("modeValue") == 1)
        {

            SceneManager.LoadScene("targetLevelPage");
        }

        // Rescue mode loading

        else if (PlayerPrefs.GetInt("modeValue") == 2)
        {

            SceneManager.LoadScene("rescueLevelPage");
        }

        // Arcade mode loading
        else if (PlayerPrefs.GetInt("modeValue") == 3)
        {
            SceneManager.LoadScene("arcadeLevelPage");
        }



    }

    public void onNextClick()
	{
        AdMobManager._AdMobInstance.showInterstitial();
        // The scene name after its one-letter prefix, plus one, is the next level. For example,
        // "T7" gives 8.
        int nxtlevelNo = int.Parse(SceneManager.GetActiveScene().name.Substring(1, (SceneManager.GetActiveScene().name.Length) - 1)) + 1; 
		

		if (PlayerPrefs.GetInt ("modeValue") == 1) {

			// Target and arcade modes stop after level 15 and rescue mode after level 8. Going
			// past the last level returns to "modePage".
			if(nxtlevelNo > 15)
			{
				SceneManager.LoadScene("modePage");
			}

			else
			{
				SceneManager.LoadScene ("T" + ((int.Parse (SceneManager.GetActiveScene ().name.Substring (1, (SceneManager.GetActiveScene ().name.Length) - 1))) + 1).ToString ());
			}
		}
		
		// Rescue mode loading

		else if (PlayerPrefs.GetInt ("modeValue") == 2) {

			if(nxtlevelNo > 8)
			{
				SceneManager.LoadScene("modePage");
			}
			
			else
			{
				SceneManager.LoadScene ("L" + ((int.Parse (SceneManager.GetActiveScene ().name.Substring (1, (SceneManager.GetActiveScene ().name.Length) - 1))) + 1).ToString ());
			}

		}
		
		// Arcade mode loading
		else if (PlayerPrefs.GetInt ("modeValue") == 3) {

			if(nxtlevelNo > 15)
			{
				SceneManager.LoadScene("modePage");
			}
			
			else
			{
				SceneManager.LoadScene ("A" + ((int.Parse (SceneManager.GetActiveScene ().name.Substring (1, (SceneManager.GetActiveScene ().name.Length) - 1))) + 1).ToString ());
			}
		}



    }

	public void onPrevClick()
	{
		// The number after the one-letter prefix, less one, is the previous level, e.g. "T3" gives 2.
		if ((int.Parse(SceneManager.GetActiveScene().name.Substring(1)) - 1) > 0) {
			SceneManager.LoadScene(SceneManager.GetActiveScene().name.Substring(0, 1) + (int.Parse(SceneManager.GetActiveScene().name.Substring(1)) - 1).ToString());
		}
	}

	public void onPauseClick()
	{
		// Only sets the shared pause flag; shooot reacts to it.
		shooot.isPaused = true;
	}
}
