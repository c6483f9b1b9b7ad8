using UnityEngine;
using UnityEngine.SceneManagement;

public class _GirlAnimCtrlrScript : MonoBehaviour {
	// Use this for initialization
	void Awake () {
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("GirlShoot")) {
			
			// normalizedTime goes past 1 once the clip has played through, so the scene loads
			// right after the shot ends.
			if((GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime)>1)							//here the var 'normalizedTime' get the position of the current animation
			{
				onAnimComp();
			}
		}

	}

	/// <summary>
	/// The level saved for the current mode is loaded; an unknown mode loads nothing.
	/// </summary>
	public void onAnimComp()
	{
		// target mode loading


		if(PlayerPrefs.GetInt("modeValue") == 1)
		{
			SceneManager.LoadScene (PlayerPrefs.GetString ("targetLvl"));
		}

		// Rescue mode loading

		else if(PlayerPrefs.GetInt("modeValue") == 2)
		{
			SceneManager.LoadScene (PlayerPrefs.GetString ("rescueLvl"));
		}

		// Arcade mode loading
		else if(PlayerPrefs.GetInt("modeValue") == 3)
		{
			SceneManager.LoadScene (PlayerPrefs.GetString ("arcadeLvl"));
		}

	}
}
