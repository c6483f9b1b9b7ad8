// The host's part that Unity's scene files play: builds the objects of each scene named in the
// scene contract (shared/GAME.md) and puts the game's own components on them.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.Scene("mainPage", () => { Menu(); new GameObject("AdMobManager").AddComponent<AdMobManager>(); });
		Host.Scene("modePage", Menu);
		Host.Scene("targetLevelPage", () => { Menu(); LevelButton("T1"); LevelButton("T2"); });
		Host.Scene("T1", () => Level(score => score.AddComponent<_ArrowBassedScore>().noOfArrows = 3,
			new[] { new Vector3(0f, 2.2f, 0.4f), new Vector3(0f, 2.2f, 4f) }));
		Host.Scene("T2", () => Level(score => score.AddComponent<_ArrowBassedScore>().noOfArrows = 3, new[] { new Vector3(0f, 2.2f, 0.4f) }));
	}

	static void Menu()
	{
		new GameObject("Menu").AddComponent<_ModeLoader>();
	}

	static void LevelButton(string level)
	{
		var button = new GameObject(level);
		button.AddComponent<_LavelLoaderScrpt>().levelNo = button.AddComponent<UILabel>();
	}

	/// <summary>
	/// A level: the aim camera looks along +x from (-9.8, 1.9, 0.4), its child 4 is the bow, and a
	/// target stands at each position given; ai takes the AI level's scripts. score puts the score component on scoreManager.
	/// </summary>
	public static void Level(Action<GameObject> score, Vector3[] targets, bool ai = false)
	{
		var aim = Camera("AimCamera", true);
		aim.tag = "MainCamera";
		aim.transform.position = new Vector3(-9.8f, 1.9f, 0.4f);
		aim.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		for (int i = 0; i < 4; i++) new GameObject("Part" + i).transform.parent = aim.transform;
		var bow = new GameObject("Bow").AddComponent<Animator>();
		bow.transform.parent = aim.transform;
		bow.transform.localPosition = Vector3.zero;
		Host.MapTrigger(bow, "hitTrigger", "BowString", 0.5f);
		Host.MapTrigger(bow, "backTrigger", "Idle", 0.5f);

		var arrow = Host.Prefab(new GameObject("ArrowPrefab"));
		arrow.AddComponent<Rigidbody>().useGravity = false;
		arrow.AddComponent<AudioSource>();
		var shooter = new GameObject("GameManager");
		shooter.AddComponent<AudioSource>();
		var risingText = Host.Prefab(new GameObject("RisingText"));
		risingText.AddComponent<TextMesh>();
		var velocity = new Vector3(20f, 0f, 0f);
		if (ai) arrow.AddComponent<arrowScriptAI>().InitialVelo = velocity;
		else arrow.AddComponent<arrowScript>().InitialVelo = velocity;
		dynamic shoot = ai ? (object)shooter.AddComponent<shoootAI>() : shooter.AddComponent<shooot>();
		shoot.arrow = arrow;
		shoot.aimCam = aim;
		shoot.arrowCam = Camera("ArrowCamera", false);
		shoot.targetCam = Camera("TargetCamera", false);
		shoot.crossHair = new GameObject("CrossHair");
		shoot.risingText = risingText;
		new GameObject("PauseBtn");
		score(new GameObject("scoreManager"));
		foreach (Vector3 position in targets)
		{
			var target = new GameObject("ArcheryTarget") { tag = "Target" };
			target.transform.position = position;
			Host.Box(target.AddComponent<Collider>(), new Vector3(0.5f, 2f, 2f));
		}
		var terrain = new GameObject("Terrain") { tag = "Terrain" };
		terrain.transform.position = new Vector3(0f, -0.5f, 0f);
		Host.Box(terrain.AddComponent<Collider>(), new Vector3(200f, 1f, 200f));

		new GameObject("ArrowsLabel").AddComponent<UILabel>().gameObject.AddComponent<_NoOfAvlblAroows>();
		new GameObject("TargetsLabel").AddComponent<UILabel>().gameObject.AddComponent<_NoOfTarget>();
		var dialogs = new GameObject("DialogBox").AddComponent<DailogBoxScript>();
		dialogs.levelCompletedDialog = Dialog("LevelCompleted");
		dialogs.levelFailedDialog = Dialog("LevelFailed");
		var instructions = new GameObject("Instructions").AddComponent<_InstructionOnceShow>();
		instructions.instrucionObj = new GameObject("InstructionPanel");
		instructions.instrucionObj.transform.parent = instructions.transform;
	}

	static Camera Camera(string name, bool enabled)
	{
		var camera = new GameObject(name).AddComponent<Camera>();
		camera.enabled = enabled;
		return camera;
	}

	// A result dialog: its buttons call _LevelReloadScript, and child 6 is the one that script shows.
	static GameObject Dialog(string name)
	{
		var dialog = new GameObject(name);
		dialog.AddComponent<_LevelReloadScript>();
		for (int i = 0; i < 7; i++) new GameObject(name + "Button" + i).transform.parent = dialog.transform;
		dialog.SetActive(false);
		return dialog;
	}

	/// <summary>Holds the pointer above y 200 past the draw and the BowString state, then lets go.</summary>
	public static void Shoot()
	{
		Host.Pointer(400f, 300f, true);
		Host.Frames(90);
		Host.Pointer(400f, 300f, false);
		Host.Frame();
	}

	/// <summary>Runs frames until the aim camera is back and the next shot is allowed.</summary>
	public static void Land()
	{
		Host.Frames(200);
	}
}
