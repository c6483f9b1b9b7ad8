/*
 * When an object named "Arrow" hits this object and the parent has _BirdMovement, the parent's
 * tween and animator stop. Blood spawns at the first contact point, parented here, and the parent
 * gets a Rigidbody so it falls. The parent is then destroyed after one second.
 */
using UnityEngine;

public class _BirdArrowHitScript : MonoBehaviour {

	public GameObject bloodPart;

		
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name == "Arrow")
		{
			iTween.Stop(transform.parent.gameObject);

			if(transform.parent.GetComponent<_BirdMovement>()!= null)
			{

				transform.parent.GetComponent<_BirdMovement>().isHitByArrow = true;
				iTween.Stop(transform.parent.gameObject);
				transform.parent.gameObject.GetComponent<Animator>().Stop();
				GameObject hitPart =  (GameObject)Instantiate(bloodPart, col.contacts[0].point, Quaternion.identity);
				hitPart.transform.parent = transform;
				// Unity needs a convex MeshCollider on an object moved by a non-kinematic
				// Rigidbody.
				GetComponent<MeshCollider>().convex = true;
				transform.parent.gameObject.AddComponent<Rigidbody>();
				Destroy(transform.parent.gameObject,1.0f);
			}
			print("Inside Bird Hit");
		}
	}
}
