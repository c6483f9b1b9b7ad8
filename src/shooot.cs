/*
 * Turns left-mouse input into drawing and releasing a bow. Holding the button above screen y 200
 * for over 0.8 s draws once per hold: it may play a sound, narrows the aim camera's view, triggers
 * hitTrigger on the camera's fifth child and shows the crosshair. A release after a draw fires
 * when that child's animator has finished BowString, spawning an arrow and raising the
 * scoreManager counters. isShooting and the static level flags block drawing and firing.
 */
using UnityEngine;

public class shooot : MonoBehaviour {
	public GameObject arrow;
	public Camera aimCam;
	public Camera arrowCam;
	public Camera targetCam;
	public GameObject risingText;
	public GameObject crossHair;
	public GameObject pauseButton;
	private GameObject arrowGO;
	private bool isShooting;
	private bool isDrawingBow;
	public AudioClip drawBow;
	public AudioClip releaseBow;
	public AudioClip fanfare;
	private float fovAkt;
	private float fovMax = 60f;
	private float fovMin = 50f;
	private int[] distances = new int[4] {-5,-5,-5,-5};
	private float windSpeed;
	private int arrowCount;
	private int level;
	private int distance;

	// GUI
	public static bool isLevelCompleted;
	/// <summary>
	/// These are static, so every instance shares them; Start clears all three, and while any is
	/// true no draw or shot starts.
	/// </summary>
	public static bool isLevelfailed;
	public static bool isPaused;


	public enum GameStates
	{
		menu = 0,
		game = 1,
		gameOver
	}
	public GameStates gameState = GameStates.game;

	public void loadMainMenu()
	{
		Application.LoadLevel("menu");
	}

	/// <summary>
	/// While isShooting is true, presses do nothing and a release only shows the pause button
	/// again.
	/// </summary>
	public void Shooting(bool Shooting)
	{
		isShooting = Shooting;
	}
	/// <summary>
	/// _isOnceShoot lets the draw step run once per hold; _isOverReady marks a finished draw and is
	/// required to fire; _isDownReady lets _tempTimeCount take the press time only once.
	/// </summary>
	bool _isOnceShoot;
	bool _isOverReady;
	bool _isDownReady;
	bool _isUpReady;
	float _tempTimeCount;
	GameObject scoreManagerObj;
    public string checkStr;
	// Use this for initialization
	void Start () {
		_isDownReady = true;
		_isOverReady = false;
        // The object is looked up by name, so Start throws if no object named PauseBtn exists.
        pauseButton = GameObject.Find("PauseBtn").gameObject;
		isShooting = false;
		isDrawingBow = false;

		fovAkt = fovMax;

		arrowCam.enabled = false;
		aimCam.enabled = true;
		targetCam.enabled = false;

		_isOnceShoot = true;
		crossHair.gameObject.SetActive(false);
		isLevelCompleted = false;
		isLevelfailed = false;
		isPaused = false;
		scoreManagerObj = GameObject.Find ("scoreManager");
	}
	void OnGUI () {

	}
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButton (0) && !isShooting && !isLevelfailed && !isLevelCompleted && !isPaused) {
			// Presses at or below screen y 200 never start a draw.
			if(Input.mousePosition.y>200)
			{
			if (_isDownReady) {
					print ("<color=green>11111111111111111</color>");
				_isDownReady = false;
				_tempTimeCount = Time.time;
                    checkStr = "111111";
			}
			// The draw starts once the button has been held more than 0.8 s past the recorded
			// press time.
			if (Time.time - _tempTimeCount > 0.8f && _isOnceShoot) {
				// A soundPref of 0 plays sound, and a missing key also reads as 0.
				if (PlayerPrefs.GetInt ("soundPref") == 0) {
					this.GetComponent<AudioSource> ().PlayOneShot (drawBow);
				}
				_isOnceShoot = false;
				_isOverReady = true;
				// This subtracts 0.5 once per draw, so 60 becomes 59.5, kept within fovMin to
				// fovMax.
				fovAkt -= 0.5f;
				fovAkt = Mathf.Clamp (fovAkt, fovMin, fovMax);
				aimCam.fieldOfView = fovAkt;
                aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().SetTrigger("hitTrigger");
                    crossHair.gameObject.SetActive(true);
					print ("<color=yellow>2222222222222222222</color>");
                    checkStr = "22222";
            }
            pauseButton.SetActive(false);
		}
		}

		// Mouse Button Down

		if (Input.GetMouseButtonDown (0) && !isDrawingBow && !isShooting && !isLevelfailed && !isLevelCompleted && !isPaused) {
			if(Input.mousePosition.y>200)
			{
            print("XXXXXXXXXXXXXXXXXXXXXXXXX");
            isDrawingBow = true;
                checkStr = "3333";
            }
        }

		// Mouse Button Up
		if (Input.GetMouseButtonUp (0)) {
			pauseButton.SetActive(true);

            checkStr = "777777";
            if ( !isShooting && !isLevelfailed && !isLevelCompleted && _isOverReady && !isPaused) {
                    checkStr = "444444";
                // The shot fires only when the base layer is in BowString and has played past its
                // end, with normalizedTime over 1.
                if (aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BowString") ) {
                    if (aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1f) {
                            Debug.Log("<color=white>44444444444444</color>");
                            checkStr = "555555";

                        if (Time.time - _tempTimeCount > 0.7f){
                                Debug.Log("<color=blue>5555555555555555555</color>");
                                checkStr = "66666";
                            if (PlayerPrefs.GetInt ("soundPref") == 0) {
							this.GetComponent<AudioSource> ().PlayOneShot (releaseBow);
						}
						// The arrow spawns 0.3 above the bow child, yawed like the camera, with
						// its z angle set to 360 minus the camera's x angle.
						arrowGO = Instantiate (arrow, new Vector3 (aimCam.transform.GetChild (4).transform.position.x, aimCam.transform.GetChild (4).transform.position.y + 0.3f, aimCam.transform.GetChild (4).transform.position.z), Quaternion.Euler (new Vector3 (0f, aimCam.transform.localEulerAngles.y, 360f - aimCam.transform.localEulerAngles.x)))as GameObject;
						arrowGO.name = "Arrow";
						arrowGO.GetComponent<arrowScript> ().shootArrow (aimCam.transform.localEulerAngles);
						arrowGO.GetComponent<arrowScript> ().setCam (arrowCam, true);
                                arrowGO.GetComponent<arrowScript>().setMainCam(aimCam);
                        arrowGO.GetComponent<arrowScript> ().setWindSpeed (windSpeed);
						arrowGO.GetComponent<arrowScript> ().setGameManager(this.gameObject);
                        // This blocks further drawing and firing until Shooting(false) is called.
                        isShooting = true;
                        fovAkt = fovMax;
                        aimCam.fieldOfView = fovAkt;
                        crossHair.gameObject.SetActive (false);
							// The counter of each score component on scoreManager is raised, so
							// more than one can apply.
							if(scoreManagerObj.GetComponent<_ArrowBassedScore>()!=null)
								_ArrowBassedScore.noOfHittedArrows++;

							if (scoreManagerObj.GetComponent<_RapidScore> () != null)
							{
								_RapidScore.noOfTargetHit++;
							}
							if (scoreManagerObj.GetComponent<ArrowAndTargetBassed> () != null)
							{
								ArrowAndTargetBassed._noOfHittedArrows++;
							}

							Debug.Log("<color=megenta>6666666666666666666</color>");
                        }
                    }
                }
					print ("YYYYYYYYYYYYYYYYYYYYYYYYYYYYYY");

					// This runs on every release that passed the outer check, whether or not it
					// fired, and the flags below reset the draw.
					aimCam.transform.GetChild (4).gameObject.GetComponent<Animator> ().SetTrigger ("backTrigger");
				isDrawingBow = false;
				_isOnceShoot = true;
				_isDownReady = true;
				_isOverReady = false;

			}
		}

	}
}
