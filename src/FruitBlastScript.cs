using UnityEngine;

public class FruitBlastScript : MonoBehaviour {

	// Read by _FruitPartScript on each child.
	public bool isArrowHit;

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Arrow") {
			isArrowHit = true;
		}
	}
}
