using UnityEngine;

public class _DestroyAfterAnimComplete : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name, likely from an animation event; it removes the parent as well as itself.
	/// </summary>
	void onAnimCompleted()
	{
		Destroy (transform.parent.gameObject);
		Destroy (this.gameObject);
	}
}
