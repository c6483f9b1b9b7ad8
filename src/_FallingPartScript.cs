/*
 * Destroys this object when it collides with an object named "polySurface58".
 */
using UnityEngine;

public class _FallingPartScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "polySurface58") {
			Destroy(this.gameObject);
		}

	}
}
