using UnityEngine;
using System.Collections;

public class _CoRutineTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Prints every frame from Update and from the coroutine, which never ends.
		StartCoroutine ("Example");
	}
	
	// Update is called once per frame
	void Update () {
		print ("Inside Update");
	}

	IEnumerator Example()
	{
		while (true){
			print ("Inside CoRutine");
			yield return null;
		}
	}
}
