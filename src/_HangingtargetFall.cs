/*
 * The first untagged "Arrow" hit gives the first child a Rigidbody and makes both colliders
 * convex, so the hanging piece falls. This object is destroyed two seconds later.
 */
using UnityEngine;

public class _HangingtargetFall : MonoBehaviour {
	private bool isOnce;
	public MeshCollider foxMeshCol;

	// Use this for initialization
	void Start () {
		isOnce = true;
	}
 
	void OnCollisionEnter(Collision col)
	{

		// isOnce keeps further hits during those two seconds from adding a second Rigidbody.
		if (col.gameObject.name == "Arrow" && col.gameObject.tag != "ArrowTag" && isOnce)
		{
			print ("iNSIDE Hanging target Fall Down with   " + col.gameObject.tag);

			transform.GetChild(0).gameObject.AddComponent<Rigidbody>();
			GetComponent<MeshCollider>().convex = true;
			foxMeshCol.convex = true;

			Destroy(this.gameObject,2.0f);
			isOnce = false;
		}
	}
}
