/*
 * An untagged "Arrow" hit spawns a light blast at the contact point, marks the arrow, and destroys
 * this lamp.
 */
using UnityEngine;

public class _LampTargetScript : MonoBehaviour {

	public GameObject _LightBlastPart;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Arrow" && col.gameObject.tag != "ArrowTag") {
			print ("iNSIDE Kites Fall Down");
			Instantiate(_LightBlastPart, col.contacts[0].point, Quaternion.identity);

			col.gameObject.tag = "ArrowTag";

			if(transform.parent != null)
			{

				// A lamp hung from a parent named "String" takes that string with it.
				if(transform.parent.name == "String")
				{
					Destroy(transform.parent.gameObject);
				}
			}

			Destroy(this.gameObject);
		}

	}
}
