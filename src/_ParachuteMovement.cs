/*
 * Each frame, moves this object along its own iTweenPath. The position advances by flyingSpeed per
 * frame and wraps to 0 once it reaches 1.
 */
using UnityEngine;

public class _ParachuteMovement : MonoBehaviour {

	public float flyingSpeed;
	public float  rotFraction;
	private float fraction,count;
	private Vector3 prevPos,moveDirection;
	private bool isHitByArrow;

	// Use this for initialization
	void Start () {
		isHitByArrow = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		fraction += flyingSpeed;
		
		if (fraction >= 1.0f) {
			fraction = 0.0f;
			
			
			
		}
		
		
		if (!isHitByArrow) {
			
			
			
			iTween.PutOnPath (gameObject, iTweenPath.GetPath (GetComponent<iTweenPath> ().pathName), fraction);
		}
	}
}
