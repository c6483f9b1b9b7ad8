using UnityEngine;

/// <summary>
/// Moves the object along its iTweenPath by a fraction that wraps from 1 back to 0, and turns it to
/// face its travel direction.
/// </summary>
public class _BirdMovement : MonoBehaviour {

	public float flyingSpeed;
	public float  rotFraction;
	private float fraction,count;
	private Vector3 prevPos,moveDirection;
	[HideInInspector]
	public bool isHitByArrow;

	// Use this for initialization
	void Start () {
			isHitByArrow = false;

        if (transform.parent != null)
        {

            if (transform.parent.name == "FoxChar")
            {
                transform.parent.GetComponent<Animator>().SetTrigger("RightTrigger");
            }
        }
	}
	
	// Update is called once per frame
	void Update () {

		// The step is per frame, not per second, so speed depends on frame rate; 0.002 takes 500
		// frames per lap.
		fraction += flyingSpeed;

		if (fraction >= 1.0f) {
			fraction = 0.0f;

            if (transform.parent != null)
            {
                if (transform.parent.name == "FoxChar")
                {
                    transform.parent.GetComponent<Animator>().SetTrigger("RightTrigger");
                }
            }
		}

		if (!isHitByArrow) {

			iTween.PutOnPath (gameObject, iTweenPath.GetPath (GetComponent<iTweenPath> ().pathName), fraction);
		}

		/////////////////////////Rotation of axe accourding Path///////////////////


		if (count >= rotFraction) {
			prevPos = gameObject.transform.position;
			count = 0.0f;
		}
         
         count++;

      	moveDirection = gameObject.transform.position - prevPos;
		// If there is any movement with this object
		if (moveDirection != Vector3.zero && transform.tag != "MovingFruit") {
			// Calculate the angle between Vector3.forward and the moveDirection
			float angle = Mathf.Atan2(moveDirection.x, moveDirection.z) * Mathf.Rad2Deg;
			// Rotate the object round the y-axis
			transform.rotation = Quaternion.AngleAxis(angle, Vector3.up);
			
		}

	}
}
