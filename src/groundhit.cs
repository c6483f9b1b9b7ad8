using UnityEngine;

public class groundhit : MonoBehaviour {
	public GameObject ar;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnCollisionEnter(Collision other)
	{
		
		// Draws each contact normal in the Scene view and logs its point. Nothing else changes.
		foreach (ContactPoint point in other.contacts)
		{
			Debug.DrawRay( point.point , point.normal , Color.white ) ;
             Debug.Log(point.point);
		}
		
	}
}
