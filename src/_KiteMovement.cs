/*
 * Each frame, moves the parent along the parent's own iTweenPath until an arrow hits. On an
 * untagged "Arrow" hit, it spawns smoke at this object's position, marks the arrow, stops the
 * tween and destroys the parent.
 */
using UnityEngine;

public class _KiteMovement : MonoBehaviour {
	public float flyingSpeed;
	public float  rotFraction;
	private float fraction,count;
	private Vector3 prevPos,moveDirection;
	private bool isHitByArrow;
	public GameObject smokePart;
	// Use this for initialization
	void Start () {
			isHitByArrow = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The path position advances per frame, not per second. For example, a flyingSpeed of
		// 0.002 takes 500 frames to finish the path, then wraps to 0 and starts over.
		fraction += flyingSpeed;
		
		if (fraction >= 1.0f) {
			fraction = 0.0f;
			
			
			
		}


		if (!isHitByArrow) {

			
			
			iTween.PutOnPath (transform.parent.gameObject, iTweenPath.GetPath (transform.parent.gameObject.GetComponent<iTweenPath> ().pathName), fraction);
		}


	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Arrow" && col.gameObject.tag != "ArrowTag") {
			print ("iNSIDE Kites Fall Down");

			GameObject smk = (GameObject)Instantiate (smokePart, transform.parent.position, Quaternion.identity);

			smk.transform.position = transform.position;
			// The smoke's TweenRotation runs from x = 360 to the parent's current angles, keeping
			// the parent's y and z.
			smk.GetComponent<TweenRotation> ().to = transform.parent.eulerAngles;
			smk.GetComponent<TweenRotation>().from = new Vector3(360.0f,transform.parent.eulerAngles.y,transform.parent.eulerAngles.z);

			isHitByArrow  = true;
			iTween.Stop(transform.parent.gameObject);
			col.gameObject.tag = "ArrowTag";
			Destroy (transform.parent.gameObject);
		}
	}


}
