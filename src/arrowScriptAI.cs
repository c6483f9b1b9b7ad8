/*
 * Runs the same flight, follow-camera and collision handling as the player arrow, but in
 * FixedUpdate, for shots fired by shoootAI. Collisions are ignored once one has been handled or
 * when the shoootAI game state is not game. Hits report only to ScoreManagerAI and
 * ArrowBassedScoreAI. Target and Terrain hits also set the static _CamRot flags isSystemReady and
 * isGotTarget. waitThree then returns the view to the aim camera and calls Shooting(false) on
 * shoootAI, which lets the next arrow be fired.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class arrowScriptAI : MonoBehaviour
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

		private bool istargetHit;

		private bool isOnceSlowMo;
		private bool isOnceFastMo;
		private bool isOnceBeyond;
		
		private GameObject scoreMgrObj;
		

		void Start ()
		{
				isCollisionOccured = false;
				istargetHit = false;
				isOnceSlowMo = isOnceFastMo = isOnceBeyond = true;
				aimCamera = GameObject.Find ("AimCamera");
				scoreMgrObj = GameObject.Find("scoreManager");
		}

		public void shootArrow (Vector3 eulerangles)
		{
				print ("Arrow Hitted*************************************");
				{
						// Unlike the player arrow, sounds here play without checking soundPref.
						GetComponent<AudioSource> ().PlayOneShot (swooshArrow);
				}
				
				isStuck = false;
				// Yaw y - 90 and roll 360 - x map the aim angles onto InitialVelo, applied at once
				// regardless of mass.
				GetComponent<Rigidbody> ().AddForce (Quaternion.Euler (new Vector3 (0.0f, eulerangles.y - 90, 360 - eulerangles.x)) * InitialVelo, ForceMode.VelocityChange);
							
		}

		public void setCam (Camera cam, bool active)
		{
				this.arrowCam = cam;
				arrowCam.enabled = active;
		}

		public void setMainCam (Camera cam)
		{
				this.mainCam = cam;
		}

		public void setGameManager (GameObject gm)
		{
				this.gameManager = gm;
		}

		public void setWindSpeed (float wind)
		{
				this.windSpeed = wind;
		}

		/// <summary>
		/// Runs on the physics step, so the facing, camera offset and 3-degree roll below are
		/// applied once per fixed step rather than per frame.
		/// </summary>
		void FixedUpdate ()
		{
			if (isStuck) 
			{
					// A stuck arrow becomes kinematic here unless it hit a Target, which covers
					// the cart branch that leaves isKinematic alone.
					if (!GetComponent<Rigidbody> ().isKinematic && !istargetHit) {
							GetComponent<Rigidbody> ().isKinematic = true;
					}
					return;
			}
			//simulate arrow flight (rotate in flight direction)
			if (GetComponent<Rigidbody>().velocity != Vector3.zero)
			{
				Vector3 tempVelo=GetComponent<Rigidbody>().velocity;
				float Xangle=0.0f;
				float zangle=0.0f;
				// Both angles are taken against +x, so velocity (10, 10, 0) gives a pitch of 45.
				Xangle = Mathf.Atan2(tempVelo.y,tempVelo.x) * Mathf.Rad2Deg;
				zangle=Mathf.Atan2(tempVelo.z,tempVelo.x) * Mathf.Rad2Deg;
				transform.eulerAngles = new Vector3(0.0f,-zangle,Xangle);
			}	
			// This uses the same fixed scene point and the same 20 and 30 unit limits as the
			// player arrow.
			float distance = Vector3.Distance (new Vector3 (-9.8f, 1.9f, 0.4f), this.transform.position);
				
			if (arrowCam != null && distance < 20.0f) {
					arrowCam.transform.rotation = transform.rotation * Quaternion.Euler (new Vector3 (10, 90, 0.0f));
					//Behind position of arrow
					if (Camera.main.transform.eulerAngles.y > 90) {

							// With the main camera's yaw over 90 and its pitch in [340, 350), an
							// arrow at (1, 2, 3) puts the camera at (-1.5, 1, 3); otherwise it
							// goes to (-1.5, 2.3, 3).
							if (Camera.main.transform.eulerAngles.x < 350 && Camera.main.transform.eulerAngles.x >= 340) {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, -1f, 0.0f);
									
							} 
							else {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, +0.3f, 0.0f);
					
							}
					}if (Camera.main.transform.eulerAngles.y < 90) {
							if (Camera.main.transform.eulerAngles.x < 350 && Camera.main.transform.eulerAngles.x >= 340) {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, -1f, -1f);
									// The arrow is rolled 3 degrees down on top of the flight
									// rotation set this step.
									transform.rotation=Quaternion.Euler(new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z-3));
							} 
							else {
									arrowCam.transform.position = transform.position + new Vector3 (-2.5f, +0.3f, -1.0f);
							}
					}
					// Halves time scale once; waitThree restores it.
					if (isOnceSlowMo) {
							slowMotion (0.5f);
							isOnceSlowMo = false;
					}
			}
			// Out of range, only ArrowBassedScoreAI is told before afetrHit ends the shot.
			if (distance > 30.0f && isOnceBeyond) {
					
					 if(scoreMgrObj.GetComponent<ArrowBassedScoreAI>()!=null)
					{
						ArrowBassedScoreAI.calculateArrowBassedScore();
					}
					
					isOnceBeyond = false;
					afetrHit ();
			}
		}

		void OnCollisionEnter (Collision otherObject)
		{
			// Every handled branch below sets isCollisionOccured, and so does afetrHit, so later
			// contacts and contacts after an out-of-range shot return here.
			if(isCollisionOccured)
						return;
			
			// gameManager must be set before the first contact; outside the game state, contacts
			// change nothing.
			shoootAI.GameStates GameStates = gameManager.GetComponent<shoootAI> ().gameState;
			if(GameStates!=shoootAI.GameStates.game)
						return;
			
				if (otherObject.transform.tag == "Target") {
						{
								GetComponent<AudioSource> ().PlayOneShot (arrowHit);
						}
						
						GetComponent<Rigidbody> ().velocity = Vector3.zero;
						// RapidTarget is not frozen or parented here, unlike in the player arrow.
						if (otherObject.transform.name == "ArcheryTarget" || otherObject.transform.name == "HangingTarget") {
								GetComponent<Rigidbody> ().isKinematic = true;
								transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
								transform.parent = otherObject.transform;
						}
						
						isStuck = true;
						isCollisionOccured = true;
						
						if(scoreMgrObj.GetComponent<ScoreManagerAI>()!=null)
						{
								ScoreManagerAI.noOftargetHit+=1;
								ScoreManagerAI.calculateScoreOnHit(ScoreManagerAI.noOftargetHit);
						}
						
						
						if(scoreMgrObj.GetComponent<ArrowBassedScoreAI>()!=null)
						{
								ArrowBassedScoreAI.noOfTargetHittedByArrow+=1;
								ArrowBassedScoreAI.calculateArrowBassedScore();
						}
						
				
						// These static flags are set on Target and Terrain contacts only.
						_CamRot.isSystemReady = true;
						_CamRot.isGotTarget = false;
						istargetHit = true;
						StartCoroutine ("waitThree");


				}
			if (otherObject.transform.tag == "Terrain") {
					GetComponent<Rigidbody> ().velocity = Vector3.zero;
					GetComponent<Rigidbody> ().isKinematic = true;
					transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
					isStuck = true;
					isCollisionOccured = true;
							
					if(scoreMgrObj.GetComponent<ArrowBassedScoreAI>()!=null)
					{
						ArrowBassedScoreAI.calculateArrowBassedScore();
					}
				
					// Destroyed 3 seconds later, parented to the terrain until then.
					Destroy (gameObject, 3);
					istargetHit = false;
					transform.parent = otherObject.transform;
					_CamRot.isSystemReady = true;
					_CamRot.isGotTarget = false;
					StartCoroutine ("waitThree");
			}
			if (otherObject.transform.name == "cart") {
							GetComponent<AudioSource> ().PlayOneShot (arrowHit);
					GetComponent<Rigidbody> ().velocity = Vector3.zero;
					transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
					isStuck = true;
					// The rising text is placed 3 down and 3 along z from the follow camera, so
					// arrowCam must already be set.
					GameObject rt = (GameObject)Instantiate (gameManager.GetComponent<shoootAI> ().risingText, arrowCam.transform.position + new Vector3 (0, -3, 3), arrowCam.transform.rotation);
					rt.transform.name = "rt";
					rt.GetComponent<TextMesh> ().text = "Missed. 0 Points";
			isCollisionOccured = true;
					istargetHit = false;
					StartCoroutine ("waitThree");
			}
			if (otherObject.transform.tag == "SpinWheel") {
							GetComponent<AudioSource> ().PlayOneShot (arrowHit);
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
		
		IEnumerator waitThree(){
			// Restores time scale after the slow motion, only on this arrow's first call.
			if (isOnceFastMo) {
					Time.timeScale = 1;
					isOnceFastMo = false;
			}
			yield return new WaitForSeconds(1f);
			mainCam.fieldOfView = 60;
			mainCam.transform.localEulerAngles = new Vector3 (0,90,0);
			mainCam.enabled = true;
			arrowCam.enabled = false;
			// Clears isShooting on shoootAI so its Update accepts the next shot.
			gameManager.GetComponent<shoootAI> ().Shooting (false);
			// Stops every waitThree started by string on this component.
			StopCoroutine ("waitThree");
			
		}
		
		public void slowMotion(float motionScale)
		{
					Time.timeScale = motionScale; 
		}
		
		/// <summary>
		/// Enables gravity, marks the arrow as collided so OnCollisionEnter ignores later contacts,
		/// destroys it after 4 seconds, and starts the handover.
		/// </summary>
		public void afetrHit()
		{
				GetComponent<Rigidbody> ().useGravity=true;
				isCollisionOccured = true;
				istargetHit = false;
				
				Destroy (gameObject, 4);
				StartCoroutine ("waitThree");
		}
}
