using UnityEngine;

public class targetHit : MonoBehaviour {
	public GameObject risingText;
	public GameObject gameManager;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
	void OnCollisionEnter(Collision other)
	{
		float score = 0f;
		if (other.gameObject.name == "Arrow") {
			foreach (ContactPoint contact in other.contacts) {
				// Distance in the y-z plane from y 1.3537, z 0; only the last contact's value
				// remains.
				score = Mathf.Sqrt ((contact.point.y - 1.3537f) * (contact.point.y - 1.3537f) +
				          contact.point.z * contact.point.z);
			}
		}
	}
}
