// Helpers shared by the tests: a fresh engine per test, and the level scene of the example.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	protected Game()
	{
		Host.Reset();
		Scenes.Register();
	}

	/// <summary>Loads a scene by name and runs its first frame.</summary>
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Frames(2);
	}

	/// <summary>Builds a level scene in place of a registered one and runs its first frame.</summary>
	protected static void Level(Action<GameObject> score, params Vector3[] targets)
	{
		Host.Scene("T3", () => Scenes.Level(score, targets));
		Load("T3");
	}

	protected static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static readonly Vector3 Ahead = new Vector3(0f, 2.2f, 0.4f);
}
