// Stand-in for the NGUI plug-in: UILabel's text, TweenPosition and TweenRotation played forward
// or back frame by frame, and UICamera.currentTouch, which the host sets when a button is pressed.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	int direction;

	public void PlayForward() { direction = 1; }
	public void PlayReverse() { direction = -1; }

	void Update()
	{
		if (direction == 0) return;
		factor = Mathf.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
		Apply(factor);
		if (factor == 0f || factor == 1f) direction = 0;
	}

	protected abstract void Apply(float t);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float t) { transform.localPosition = Vector3.Lerp(from, to, t); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float t) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, t)); }
}

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject pressed;
	}

	/// <summary>The touch that the current button event comes from.</summary>
	public static MouseOrTouch currentTouch = new MouseOrTouch();
}
