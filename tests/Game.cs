// Helpers shared by the tests: a fresh engine per test, and the level scene of the example.
using System;
using System.Reflection;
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
		new GameObject("AdMobManager").AddComponent<AdMobManager>();
		GoogleMobileAds.Api.InterstitialAd.Shown = 0;
	}

	/// <summary>Loads a scene by name and runs its first frame.</summary>
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Frames(2);
	}

	/// <summary>Builds a level scene under that name and runs its first frame.</summary>
	protected static void Level(string scene, Action<GameObject> score, params Vector3[] targets)
	{
		Host.Scene(scene, () => Scenes.Level(score, targets));
		Load(scene);
	}

	protected static void Level(Action<GameObject> score, params Vector3[] targets)
	{
		Level("T3", score, targets);
	}

	protected static void AiLevel(Action<GameObject> score, params Vector3[] targets)
	{
		Host.Scene("T3", () => Scenes.Level(score, targets, true));
		Load("T3");
	}

	/// <summary>Puts _ArrowBassedScore on scoreManager with that many arrows.</summary>
	protected static Action<GameObject> Arrows(int count)
	{
		return score => score.AddComponent<_ArrowBassedScore>().noOfArrows = count;
	}

	/// <summary>Loads a level with what mark builds ahead of the bow, and fires one arrow at it.</summary>
	protected static void ShootAt(Action mark)
	{
		Level(score => { Arrows(3)(score); mark(); });
		Scenes.Shoot();
		Host.Frames(70);
	}

	/// <summary>An object at a world position, under a parent if one is given.</summary>
	protected static GameObject Make(string name, Vector3 at, GameObject parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = at;
		return go;
	}

	protected static string Scene()
	{
		return SceneManager.GetActiveScene().name;
	}

	/// <summary>The level-end buttons' script, on the complete dialog.</summary>
	protected static _LevelReloadScript Reload()
	{
		return Find<DailogBoxScript>("DialogBox").levelCompletedDialog.GetComponent<_LevelReloadScript>();
	}

	protected static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// Adds the script, with a new one-unit box named after each of its GameObject fields, set
	/// apart along x, and a new label for each TextMesh field.
	/// </summary>
	protected static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		var script = go.AddComponent<T>();
		int i = 0;
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.FieldType == typeof(TextMesh)) f.SetValue(script, new GameObject(f.Name).AddComponent<TextMesh>());
			else if (f.FieldType == typeof(GameObject)) f.SetValue(script, Button(f.Name, new Vector3(2f * i++, 0f, 10f)));
		}
		return script;
	}

	/// <summary>A shop screen, with the insufficient-coin panel as its _digitalStore.</summary>
	protected static T Shop<T>() where T : MonoBehaviour, new()
	{
		new GameObject("ShopCamera") { tag = "MainCamera" }.AddComponent<Camera>();
		var panel = new GameObject("InsufficientCoin");
		panel.AddComponent<TweenPosition>().to = new Vector3(0f, 5f, 0f);
		var coins = new GameObject("CoinPanel");
		coins.AddComponent<AudioSource>();
		coins.AddComponent<InsufficientCoinInShop>()._insufficientCoin = panel;
		var shop = Add<T>(new GameObject("Shop"));
		typeof(T).GetField("_digitalStore").SetValue(shop, panel);
		Host.Frame();
		return shop;
	}

	/// <summary>An object with a one-unit box collider.</summary>
	protected static GameObject Button(string name, Vector3 position, GameObject parent = null)
	{
		var button = Make(name, position, parent);
		button.AddComponent<Collider>();
		return button;
	}

	/// <summary>Gives the object a path of its own, from where it stands to 10 units along x.</summary>
	protected static GameObject OnPath(GameObject go, string pathName)
	{
		var path = go.AddComponent<iTweenPath>();
		path.pathName = pathName;
		path.nodes.AddRange(new[] { go.transform.position, go.transform.position + new Vector3(10f, 0f, 0f) });
		return go;
	}

	/// <summary>Turns the main camera to face the object and taps the middle of the screen.</summary>
	protected static void Tap(string name)
	{
		Camera.main.transform.position = GameObject.Find(name).transform.position - new Vector3(0f, 0f, 5f);
		Host.Pointer(400f, 240f, true);
		Host.Frame();
		Host.Pointer(400f, 240f, false);
		Host.Frame();
	}

	protected static string Text(string name)
	{
		return Find<TextMesh>(name).text;
	}

	protected static readonly Vector3 Ahead = new Vector3(0f, 2.2f, 0.4f), OffLine = new Vector3(0f, 2.2f, 10f);
}
