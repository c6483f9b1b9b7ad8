using UnityEngine;
using UnityEngine.SceneManagement;

public class _ModeLoader : MonoBehaviour {
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			onBackButtonClick();
		}
	}
	// On target Mode Loading
	public void onTragetModeClick()
	{
		// The mode is saved after the load call, which still works because LoadScene finishes on a
		// later frame.
		SceneManager.LoadScene("targetLevelPage");
		PlayerPrefs.SetInt ("modeValue", 1);
	}
    // On Rescue Mode Loading
    public void onRescueModeClick()
    {
        SceneManager.LoadScene("rescueLevelPage");
        PlayerPrefs.SetInt ("modeValue", 2);
    }

    // On Arcade Mode Loading

    public void onArcadeModeClick()
    {
        SceneManager.LoadScene("arcadeLevelPage");
        PlayerPrefs.SetInt ("modeValue", 3);
    }

    // On play button click loading

    public void onPlayClick()
	{
		SceneManager.LoadScene("modePage");
	}
	// on select of any level
	public void onLevelSelect()
	{
		// Target mode Level Selecting

		if(PlayerPrefs.GetInt("modeValue") == 1)
		{
			// The pressed NGUI button's name is saved as the level, so buttons must carry scene
			// names.
			PlayerPrefs.SetString ("targetLvl", UICamera.currentTouch.pressed.name);
			SceneManager.LoadScene (PlayerPrefs.GetString ("targetLvl"));
		}

		// Rescue mode Level Selecting

		else if(PlayerPrefs.GetInt("modeValue") == 2)
		{
			PlayerPrefs.SetString ("rescueLvl", UICamera.currentTouch.pressed.name);
			SceneManager.LoadScene (PlayerPrefs.GetString ("rescueLvl"));
		}

		// Arcade mode Level Selectingd
		else if(PlayerPrefs.GetInt("modeValue") == 3)
		{
			PlayerPrefs.SetString ("arcadeLvl", UICamera.currentTouch.pressed.name);
			SceneManager.LoadScene (PlayerPrefs.GetString ("arcadeLvl"));
		}
	}

	// on Reset Click

	public void onResetClick()
	{

		// This wipes everything, including coins, unlocks and the instruction flag.
		PlayerPrefs.DeleteAll ();

	}
	// on Exit Click
	public void onExitClick()
	{
		SceneManager.LoadScene("exitPage");
	}
	// On Shop Click
	public void onShopClick()
	{
        SceneManager.LoadScene("allShop");
	}

	// On Back Button Click

	public void onBackButtonClick()
	{
		// The back key climbs level page, then mode page, then main, then exit.
		if (SceneManager.GetActiveScene().name == "targetLevelPage" || 
		   SceneManager.GetActiveScene().name == "rescueLevelPage" || SceneManager.GetActiveScene().name == "arcadeLevelPage") {
			SceneManager.LoadScene("modePage");
		}

		else if (SceneManager.GetActiveScene().name == "modePage") {
			SceneManager.LoadScene("mainPage");
		}
		else if (SceneManager.GetActiveScene().name == "mainPage") {

			SceneManager.LoadScene("exitPage");
		}
	}
}
