/*
 * Drives one fired arrow: shootArrow launches it with an instant velocity, and Update turns it to
 * face its flight. Within 20 units of a fixed point, Update also moves a follow camera behind the
 * arrow and halves time scale once. OnCollisionEnter stops the arrow on targets, terrain, the cart
 * or a spin wheel, reports to the score classes whose components sit on the scoreManager object,
 * and starts waitThree. After one second, waitThree hands the view back to the main camera and
 * calls Shooting(false) on the game manager's shooot. The setters must run before any collision or
 * the 30-unit cutoff, because waitThree and the cart branch read mainCam, arrowCam and
 * gameManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class arrowScript : MonoBehaviour
{
		public float velo;
		public Vector3 InitialVelo;
		private float windSpeed;
		public bool isStuck;
		public bool isCollisionOccured;
		public AudioClip swooshArrow;
		public AudioClip arrowHit;
		private GameObject aimCamera;
		private Camera arrowCam;
		private Camera mainCam;
		public GameObject gameManager;
		
		/// <summary>
		/// Set only by a Target hit; while it is true, the stuck check in Update leaves the
		/// rigidbody as it is.
		/// </summary>
		private bool istargetHit;
		
		/// <summary>
		/// One-shot latches, all true from Start: slow motion is applied once, time scale is
		/// restored once in waitThree, and the out-of-range scoring in Update runs once.
		/// </summary>
		private bool isOnceSlowMo;
		private bool isOnceFastMo;
		private bool isOnceBeyond;
		
		/// <summary>
		/// Found by name in Start; the code checks which score components are on it and calls only
		/// those static score classes.
		/// </summary>
		private GameObject scoreMgrObj;
		

		void Start ()
		{
				isCollisionOccured = false;
				istargetHit = false;
				isOnceSlowMo = isOnceFastMo = isOnceBeyond = true;
				aimCamera = GameObject.Find ("AimCamera");
				scoreMgrObj = GameObject.Find ("scoreManager");
		}

		/// <summary>
		/// Applies InitialVelo, rotated by yaw y - 90 and roll 360 - x taken from the aim angles,
		/// as an instant velocity change that ignores mass. For aim angles (0, 90, 0) the rotation
		/// is Euler(0, 0, 360), a full turn, so the arrow gets InitialVelo unchanged.
		/// </summary>
		public void shootArrow (Vector3 eulerangles)
		{
				// A soundPref of 0 means sound is on.
				if (PlayerPrefs.GetInt ("soundPref") == 0) {
						GetComponent<AudioSource> ().PlayOneShot (swooshArrow);
				}
				isStuck = false;
				GetComponent<Rigidbody> ().AddForce (Quaternion.Euler (new Vector3 (0.0f, eulerangles.y - 90, 360 - eulerangles.x)) * InitialVelo, ForceMode.VelocityChange);
							
		}

		/// <summary>
		/// arrowCam is used by Update to follow the arrow and by waitThree, which disables it
		/// again.
		/// </summary>
		public void setCam (Camera cam, bool active)
		{
				arrowCam = cam;
				arrowCam.enabled = active;
		}

		public void setMainCam (Camera cam)
		{
				mainCam = cam;
		}

		public void setGameManager (GameObject gm)
		{
				gameManager = gm;
		}

		public void setWindSpeed (float wind)
		{
				windSpeed = wind;
		}

		void Update ()
		{
			// Once stuck, flight logic stops, and the rigidbody is made kinematic unless a Target
			// was hit. A cart hit does not set isKinematic itself, so its arrow becomes kinematic
			// on the next frame here.
			if (isStuck) {
					if (!GetComponent<Rigidbody> ().isKinematic && !istargetHit) {
							GetComponent<Rigidbody> ().isKinematic = true;
					}
					return;
			}
			//simulate arrow flight (rotate in flight direction)
			if (GetComponent<Rigidbody> ().velocity != Vector3.zero) {
					var tempVelo = GetComponent<Rigidbody> ().velocity;
					var Xangle = 0.0f;
					var zangle = 0.0f;
					// Both angles are measured against +x, so velocity (10, 10, 0) gives a pitch of 45.
					Xangle = Mathf.Atan2 (tempVelo.y, tempVelo.x) * Mathf.Rad2Deg;
					zangle = Mathf.Atan2 (tempVelo.z, tempVelo.x) * Mathf.Rad2Deg;
					transform.eulerAngles = new Vector3 (0.0f, -zangle, Xangle);
			}	
			// Distance from a fixed scene point: under 20 the follow camera tracks the arrow, and
			// over 30 the flight is ended by the block further down.
			var distance = Vector3.Distance (new Vector3 (-9.8f, 1.9f, 0.4f), transform.position);
				
			// The camera takes the arrow's rotation turned 90 in yaw and tilted 10, then sits
			// behind it at a world-space offset chosen from the main camera's angles; with a yaw
			// of exactly 90 neither branch moves it.
			if (arrowCam != null && distance < 20.0f) {
					arrowCam.transform.rotation = transform.rotation * Quaternion.Euler (new Vector3 (10, 90, 0.0f));
					//Behind position of arrow
					if (Camera.main.transform.eulerAngles.y > 90) {
							// A main-camera pitch in [340, 350) puts the camera lower: an arrow at
							// (0, 5, 0) places it at (-2.5, 4, 0) instead of (-2.5, 5.3, 0).
							if (Camera.main.transform.eulerAngles.x < 350 && Camera.main.transform.eulerAngles.x >= 340) {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, -1f, 0.0f);
							} else {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, +0.3f, 0.0f);
					
							}
					}if (Camera.main.transform.eulerAngles.y < 90) {
							if (Camera.main.transform.eulerAngles.x < 350 && Camera.main.transform.eulerAngles.x >= 340) {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, -1f, -1f);
									// In this branch the arrow itself is also rolled 3 degrees
									// down, after the flight rotation above was set this frame.
									transform.rotation = Quaternion.Euler (new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - 3));
							} else {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, +0.3f, -1.0f);
							}
					} 
					// Halves Time.timeScale once per arrow; waitThree sets it back to 1.
					if (isOnceSlowMo) {
							slowMotion (0.5f);
							isOnceSlowMo = false;
					}
			}
			// An arrow that passes 30 units without being stuck is handed to the score
			// calculations present, then afetrHit ends the shot.
			if (distance > 30.0f && isOnceBeyond) {
					
			if (scoreMgrObj.GetComponent<_ArrowBassedScore>() != null) {
							_ArrowBassedScore.calculateArrowBassedScore ();
					}
					if (scoreMgrObj.GetComponent<_RapidScore>() != null) {
							print ("Inside Rapid Score");
							_RapidScore.calRapidScore ();
					}

					if (scoreMgrObj.GetComponent<ArrowAndTargetBassed>() != null) {
							ArrowAndTargetBassed.calculateArrowBassedScore ();
					}

					isOnceBeyond = false;
					afetrHit ();
			}
		}

		/// <summary>
		/// The branches are separate ifs keyed by tag or name, so an object matching more than one
		/// runs each matching branch.
		/// </summary>
		void OnCollisionEnter (Collision otherObject)
		{
				if (otherObject.transform.tag == "Target") {
					if (PlayerPrefs.GetInt ("soundPref") == 0) {
							GetComponent<AudioSource> ().PlayOneShot (arrowHit);
					}
						GetComponent<Rigidbody> ().velocity = Vector3.zero;
						// Only these three names are frozen and parented; other Target-tagged
						// objects just have velocity zeroed and stay non-kinematic.
						if (otherObject.transform.name == "ArcheryTarget" || otherObject.transform.name == "HangingTarget"|| otherObject.transform.name == "RapidTarget") {
								GetComponent<Rigidbody> ().isKinematic = true;
								transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
								transform.parent = otherObject.transform;
								
						}
						isStuck = true;
						isCollisionOccured = true;
			// The score mode is picked by which component exists on the scoreManager object, while
			// the counters and calculations are static members.
			if (scoreMgrObj.GetComponent<_ScoreManager>() != null) {
								_ScoreManager.noOftargetHit += 1;
							
								_ScoreManager.calculateScoreOnHit (_ScoreManager.noOftargetHit);
					}
			if (scoreMgrObj.GetComponent<_ArrowBassedScore>() != null) {
								_ArrowBassedScore.noOfTargetHittedByArrow += 1;
								_ArrowBassedScore.calculateArrowBassedScore ();
								print ("Inside Kite");
						}
						// Lap mode and ArrowAndTargetBassed ignore RapidTarget hits.
						if (scoreMgrObj.GetComponent<LapModeScript>() != null && otherObject.transform.name != "RapidTarget") {
								LapModeScript.islapOn = true;
						}

						if (scoreMgrObj.GetComponent<ArrowAndTargetBassed>() != null&& otherObject.transform.name != "RapidTarget") {
								ArrowAndTargetBassed._noOfTargetHittedByArrow += 1;
								ArrowAndTargetBassed.calculateArrowBassedScore ();
								print ("Inside ArrowAndTargetBassed Score");
						}

						istargetHit = true;
						StartCoroutine ("waitThree");


				}
			if (otherObject.transform.tag == "Terrain") {
					GetComponent<Rigidbody> ().velocity = Vector3.zero;
					GetComponent<Rigidbody> ().isKinematic = true;
					transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
					isStuck = true;
					isCollisionOccured = true;
			if (scoreMgrObj.GetComponent<_ArrowBassedScore>() != null) {
								_ArrowBassedScore.calculateArrowBassedScore ();
							
					}
					if (scoreMgrObj.GetComponent<_RapidScore>() != null) {
							print ("Inside Rapid Score");
							_RapidScore.calRapidScore ();
					}

					if (scoreMgrObj.GetComponent<ArrowAndTargetBassed>() != null) {
							ArrowAndTargetBassed.calculateArrowBassedScore ();
					}
					// Terrain hits destroy the arrow 3 seconds later and parent it to the terrain
					// meanwhile.
					Destroy (gameObject, 3);
					istargetHit = false;
					transform.parent = otherObject.transform;
					StartCoroutine ("waitThree");
			}
			if (otherObject.transform.name == "cart") {
					if (PlayerPrefs.GetInt ("soundPref") == 0) {
							GetComponent<AudioSource> ().PlayOneShot (arrowHit);
					}
					GetComponent<Rigidbody> ().velocity = Vector3.zero;
					transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
					isStuck = true;
					
					// The text appears 3 down and 3 along z from the follow camera, so arrowCam
					// and gameManager must already be set.
					GameObject rt = (GameObject)Instantiate (gameManager.GetComponent<shooot> ().risingText, arrowCam.transform.position + new Vector3 (0, -3, 3), arrowCam.transform.rotation);
					rt.transform.name = "rt";
					rt.GetComponent<TextMesh> ().text = "Missed. 0 Points";
					isCollisionOccured = true;
					istargetHit = false;
					StartCoroutine ("waitThree");
			}
			if (otherObject.transform.tag == "SpinWheel") {
					if (PlayerPrefs.GetInt ("soundPref") == 0) {
							GetComponent<AudioSource> ().PlayOneShot (arrowHit);
					}
					GetComponent<Rigidbody> ().velocity = Vector3.zero;
					GetComponent<Rigidbody> ().isKinematic = true;
					transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
					isStuck = true;
					isCollisionOccured = true;
					transform.parent = otherObject.transform;
					istargetHit = false;
					StartCoroutine ("waitThree");
			}
				
		}

		//targethit wait a bit else go back to main cam;
		
		IEnumerator waitThree ()
		{
				// Restores normal speed after the slow motion, but only on the first call for this
				// arrow.
				if (isOnceFastMo) {
						Time.timeScale = 1;
						isOnceFastMo = false;
				}
				// WaitForSeconds counts scaled time, which the step above has just reset to 1.
				yield return new WaitForSeconds (1f);
				mainCam.fieldOfView = 60;
				mainCam.transform.localEulerAngles = new Vector3 (0, 90, 0);
				mainCam.enabled = true;
				arrowCam.enabled = false;
				// Clears the shooter's isShooting flag so the next arrow can be fired.
				gameManager.GetComponent<shooot> ().Shooting (false);
				// Stopping by name halts every waitThree started by string on this component, not
				// only this run.
				StopCoroutine ("waitThree");
			
		}
		
		public void slowMotion (float motionScale)
		{
				Time.timeScale = motionScale; 
		}

		/// <summary>
		/// Gravity is turned on, the arrow is marked as collided, it is destroyed after 4 seconds,
		/// and the camera handover starts.
		/// </summary>
		public void afetrHit ()
		{
				GetComponent<Rigidbody> ().useGravity = true;
				isCollisionOccured = true;
				istargetHit = false;
		
				Destroy (gameObject, 4);
				StartCoroutine ("waitThree");
		}
}
