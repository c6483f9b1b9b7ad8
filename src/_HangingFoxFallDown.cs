/*
 * An untagged "Arrow" hitting this object makes the hanging character fall and fails the level.
 */
using UnityEngine;
using System.Collections.Generic;

public class _HangingFoxFallDown : MonoBehaviour {
	public GameObject bloodSpray;
	public List<GameObject> fruitList = new List<GameObject> ();
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Arrow" && col.gameObject.tag != "ArrowTag") {

			transform.parent.gameObject.GetComponent<Animator>().SetTrigger("FallTrigger");
			GameObject blood = (GameObject)Instantiate (bloodSpray, col.contacts [0].point, Quaternion.Euler(new Vector3(0.0f,0.0f,90.0f)));


			// The blood and the arrow are reparented under the parent's first child, so they move
			// with the falling body.
			blood.transform.parent = transform.parent.GetChild (0).transform; 
			col.transform.parent = transform.parent.GetChild (0).transform; 

			// Detaching the parent frees it from whatever held it before it is destroyed one
			// second later.
			transform.parent.transform.parent = null;

			shooot.isLevelfailed = true;

			Destroy (transform.parent.gameObject, 1.0f);
		}
	}
}
