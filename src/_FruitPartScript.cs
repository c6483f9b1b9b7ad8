/*
 * Each frame, once the parent's FruitBlastScript reports isArrowHit, this piece gets one impulse,
 * turns on gravity and becomes a solid collider.
 */
using UnityEngine;

public class _FruitPartScript : MonoBehaviour {

	private bool isReadyForBlast;

	// Use this for initialization
	void Start () {
		isReadyForBlast = true;
	}
	
	// Update is called once per frame
	void Update () {
		// isReadyForBlast ensures the burst happens only once.
		if (transform.parent.GetComponent<FruitBlastScript> ().isArrowHit && isReadyForBlast) {

			print ("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
			// Integer Random.Range excludes its maximum, so y is always 1 and z is -1 or 0.
			GetComponent<Rigidbody> ().AddForce (new Vector3 (0.0f, Random.Range (1, 2), Random.Range (-1, 1)), ForceMode.Impulse);
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Collider>().isTrigger = false;
			isReadyForBlast = false;
		}

	}
}
