/*
 * A fruit target that bursts when an untagged "Arrow" hits it. It spawns a blast effect below
 * itself and knocks the arrow loose. If the parent has _BirdMovement, it marks the parent as hit
 * and stops its tween, then destroys itself.
 */
using UnityEngine;

public class _FruitBlastScript : MonoBehaviour {
	public GameObject fruitblast,glowPart;
	// Use this for initialization
	void Start () {
	}

	void OnCollisionEnter(Collision col)
	{

		if (col.gameObject.name == "Arrow" && col.gameObject.tag != "ArrowTag") {

			Destroy (glowPart);
			print ("iNSIDE fRUITE bLAST");


			// Tagging the arrow "ArrowTag" makes the other target scripts, which skip arrows with
			// that tag, ignore it from now on.
			col.gameObject.tag = "ArrowTag";

			Instantiate (fruitblast,transform.position+new Vector3(0.0f,-0.2f,0.0f), Quaternion.Euler(new Vector3(-90.0f,0.0f,0.0f)));

			Destroy(col.gameObject,4.0f);

			// With the constraints cleared and gravity on, the sideways push makes the arrow drop
			// away before its 4-second destroy.
			col.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			col.gameObject.GetComponent<Rigidbody>().useGravity = true;
			col.gameObject.GetComponent<Rigidbody>().AddRelativeForce(Vector3.right * 1000);

			if( transform.parent.GetComponent<_BirdMovement>()!= null)
			{
				
				transform.parent.GetComponent<_BirdMovement>().isHitByArrow = true;
				iTween.Stop(transform.parent.gameObject);
			}


			Destroy(this.gameObject);
		}
	}
}
