// Stand-in for the Unity engine's Camera, Animator, AudioSource, AudioClip, SpriteRenderer and
// TextMesh. Nothing is drawn or played: cameras only turn screen points into rays, and an animator
// moves between the states that Host maps to its triggers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Host.Live<Camera>().Find(c => c.tag == "MainCamera"); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2f), half = Host.ScreenHeight / 2f;
			var local = new Vector3((position.x - Host.ScreenWidth / 2f) / half * h, (position.y - half) / half * h, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public struct AnimatorStateInfo
	{
		internal string name;
		public float normalizedTime { get; internal set; }
		public bool IsName(string name) { return this.name == name; }
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, (string state, float length)> triggers = new Dictionary<string, (string, float)>();
		internal string state = "";
		internal float length = 1f, stateTime;
		internal bool stopped;

		public void SetTrigger(string name)
		{
			if (triggers.TryGetValue(name, out var target)) Host.Enter(this, target.state, target.length);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { name = state, normalizedTime = stateTime / length };
		}

		public void Stop() { stopped = true; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
