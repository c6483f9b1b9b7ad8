using UnityEngine;

public class LapModeScript : MonoBehaviour {

	// Set by arrowScript when an arrow hits a target other than RapidTarget.
	public static bool islapOn;
}
