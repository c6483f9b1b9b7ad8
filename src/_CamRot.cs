using UnityEngine;

public class _CamRot : MonoBehaviour {

	// Set by arrowScriptAI once its arrow has landed.
	public static bool isSystemReady, isGotTarget;
}
