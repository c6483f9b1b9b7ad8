/*
 * Turns mouse input into AI-mode shots. A press marks the bow as drawing. A hold of 0.8 seconds
 * plays the draw sound, narrows the aim camera's view, triggers the bow animation and shows the
 * crosshair. A later release spawns and launches an arrowScriptAI arrow. isShooting blocks new
 * input until the arrow calls Shooting(false) from its waitThree, and the arrow reads gameState to
 * decide whether its collisions count.
 */
using UnityEngine;

public class shoootAI : MonoBehaviour
{
		public GameObject arrow;

		public Camera aimCam;
		public Camera arrowCam;
		public Camera targetCam;
		public GameObject risingText;

		public GameObject crossHair;
		
		private GameObject arrowGO;
		private bool isShooting;
		private bool isDrawingBow;
		public AudioClip drawBow;
		public AudioClip releaseBow;
		public AudioClip fanfare;
		/// <summary>
		/// Drawing the bow moves fovAkt from fovMax toward fovMin, and each shot resets it to
		/// fovMax.
		/// </summary>
		private float fovMax = 60;
		private float fovMin = 50;
		private float fovAkt; // current fov
		private float windSpeed;
		private int arrowCount;
		private int level;
		private int distance;
	
	
		/// <summary>
		/// Reset in Start; while either is true, no press, hold or release is handled.
		/// </summary>
		public static bool isAILevelCompleted;
		public static bool isAILevelfailed;

		private GameObject scoreManagerObj;
		
		/// <summary>
		/// Press time, recorded while _isDownReady is true; the hold and release timings are
		/// measured from it.
		/// </summary>
		private float _tempTimeCount;
		private bool _isOnceShoot;
		
		/// <summary>
		/// Set once the hold passes 0.8 seconds, and required before a release can fire.
		/// </summary>
		private bool _isOverReady;
		private bool _isDownReady;
		private bool _isUpReady;

		private int[] distances = new int[]{ -5,-5,-5,-5};
		/// <summary>
		/// Public so arrowScriptAI can ignore collisions outside the game state; only the game case
		/// handles input.
		/// </summary>
		public GameStates gameState = GameStates.game;
		public enum GameStates
		{
				menu,
				game,
				gameOver
		}
	
		public void loadMainMenu(){
				Application.LoadLevel( "menu" );
		}
		/// <summary>
		/// The arrow's waitThree passes false here to allow the next shot.
		/// </summary>
		public void Shooting (bool Shooting)
		{
				isShooting = Shooting;
		}

		// Use this for initialization
		void Start ()
		{
				_isDownReady = true;
				isShooting = false;
				isDrawingBow = false;
				fovAkt = fovMax;
				arrowCam.enabled = false;
				aimCam.enabled = true;
				targetCam.enabled = false;
				_isOnceShoot = true;
				crossHair.gameObject.SetActive(false);
				isAILevelCompleted =false;
				isAILevelfailed = false;
				scoreManagerObj = GameObject.Find("scoreManager");
		}

		void Update ()
		{
				
				switch (gameState) {
				case GameStates.game:
					
					if (Input.GetMouseButtonUp (0) && !isShooting && !isAILevelfailed && !isAILevelCompleted && _isOverReady) {
							// Child 4 of the aim camera holds the bow animator; an arrow spawns
							// only once its BowString state has played past its end, with
							// normalizedTime above 1.
							if(aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BowString"))
							{
								if(aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime>1)
								{
									Debug.Log("<color=white>44444444444444</color>");
							if ((Time.time - _tempTimeCount) > 0.7f) 
							{
								Debug.Log("<color=blue>5555555555555555555</color>");
								
								{
										GetComponent<AudioSource> ().PlayOneShot (releaseBow);
								}
										// Spawned 0.3 above the bow with yaw y and roll 360 - x
										// from the aim camera; the arrow's own flight code
										// overwrites this rotation once it moves.
										arrowGO = (GameObject)Instantiate (arrow, new Vector3 (aimCam.transform.GetChild (4).transform.position.x,
											aimCam.transform.GetChild (4).transform.position.y + 0.3f,
											aimCam.transform.GetChild (4).transform.position.z), Quaternion.Euler (new Vector3 (0, aimCam.transform.localEulerAngles.y, 360 - aimCam.transform.localEulerAngles.x)));
										arrowGO.transform.name = "Arrow";
								
										// shootArrow does not use the cameras or game manager, so
										// it can run before the setters, which all complete before
										// the arrow's first physics step.
										arrowGO.GetComponent<arrowScriptAI> ().shootArrow (aimCam.transform.localEulerAngles);
										arrowGO.GetComponent<arrowScriptAI> ().setCam (arrowCam, true);
										arrowGO.GetComponent<arrowScriptAI> ().setMainCam (aimCam);
										arrowGO.GetComponent<arrowScriptAI> ().setWindSpeed (windSpeed);
										arrowGO.GetComponent<arrowScriptAI> ().setGameManager (gameObject);
					
										isShooting = true;
										fovAkt = fovMax;
										aimCam.fieldOfView = fovAkt;
										crossHair.gameObject.SetActive(false);
										
							
										if(scoreManagerObj.GetComponent<ArrowBassedScoreAI>()!=null)
										{
												// Counts fired arrows for the arrow-based AI score.
												ArrowBassedScoreAI.noOfHittedArrows+=1;
										}
										Debug.Log("<color=megenta>6666666666666666666</color>");
							}
							}
						}
						
							print("YYYYYYYYYYYYYYYYYYYYYYYYYYYYYY");
							// Any release that passed the checks above resets the draw state and
							// plays the back animation, whether or not an arrow was spawned.
							aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().SetTrigger("backTrigger");
								isDrawingBow = false;
								_isOnceShoot = true;
								 _isDownReady = true;
								_isOverReady =false;
					}
					
					if (Input.GetMouseButton (0) && !isShooting && !isAILevelfailed && !isAILevelCompleted) {
							if (_isDownReady) {
									print("<color=green>11111111111111111</color>");
									_isDownReady = false;
									_tempTimeCount = Time.time;
							}
							// _isOnceShoot limits this to one time per draw, so fovAkt drops only
							// once, from 60 to 59.5, inside the 50 to 60 clamp.
							if (((Time.time - _tempTimeCount) > 0.8f)&& _isOnceShoot) {
									{
											GetComponent<AudioSource> ().PlayOneShot (drawBow);
									}
									
									_isOnceShoot = false;
									_isOverReady = true;
									fovAkt -= 0.5f;
									fovAkt = Mathf.Clamp (fovAkt, fovMin , fovMax);
									aimCam.fieldOfView = fovAkt;
									aimCam.transform.GetChild(4).gameObject.GetComponent<Animator>().SetTrigger("hitTrigger");
									crossHair.gameObject.SetActive(true);
									print("<color=yellow>2222222222222222222</color>");
									
							}
					}
					// The press only marks drawing; timing starts in the hold block above on the
					// same frame.
					if (Input.GetMouseButtonDown (0) &&
								!isDrawingBow &&
								!isShooting &&
								!isAILevelfailed && !isAILevelCompleted) {
							print("XXXXXXXXXXXXXXXXXXXXXXXXX");
							isDrawingBow = true;
					}
					
					
				
					break;
					
				}
		}
}
