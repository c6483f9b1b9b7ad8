/*
 * Tests that build small scenes of target, mover and menu scripts, step them through Host frames
 * and check the resulting objects, flags and logs. Most hit tests build their targets inside a
 * lambda passed to ShootAt, and the assertions after it expect the arrow hit to have been handled.
 * Objects are found again by name, so each setup's names must match the later Find calls.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TargetTests : Game
{
	[Fact]
	public void SavedBowValuePicksTheBowAndArrow()
	{
		var bows = new GameObject("Bows");
		// The tween target is set before the selector runs. The expected result keeps x and z from
		// (1, 0, 2) and replaces only y with -0.35.
		bows.AddComponent<TweenPosition>().to = new Vector3(1f, 0f, 2f);
		var arrows = Add<_ArrowSelectionScript>(new GameObject("Arrows"));
		// The key spelling must match exactly. It is stored before the selector is added and
		// before the first frame runs.
		PlayerPrefs.SetInt("bowSelctionValue", 1);
		var bow = Add<_BowSelectorScript>(bows);
		Host.Frame();
		// The order here must match the expected booleans. Value 1 shows only snowBow, snowArrow
		// and the selection script's frozenArrow.
		var shown = new[] { bow.greenBow, bow.snowBow, bow.lavaBow, bow.greenArrow, bow.snowArrow, bow.lavaArrow, arrows.greenArrow, arrows.frozenArrow };
		Assert.Equal(new[] { false, true, false, false, true, false, false, true }, shown.Select(go => go.activeSelf));
		Assert.Equal(new Vector3(1f, -0.35f, 2f), bows.GetComponent<TweenPosition>().to);
		// Changing the saved value after a frame has run expects the arrow script to switch from
		// frozen to lava on the next frame.
		PlayerPrefs.SetInt("bowSelctionValue", 2);
		Host.Frame();
		Assert.Equal((false, true), (arrows.frozenArrow.activeSelf, arrows.lavaArrow.activeSelf));
	}

	[Fact]
	public void BirdsKitesAndParachutesFollowTheirPathsAndWrap()
	{
		// Each mover is put on its own named path with speed 0.1. After 3 frames all three are
		// expected at (3, 0, 0).
		var bird = OnPath(new GameObject("Bird"), "bird");
		var flight = bird.AddComponent<_BirdMovement>();
		flight.flyingSpeed = 0.1f;
		flight.rotFraction = 5f;
		var kite = OnPath(new GameObject("KiteString"), "kite");
		// The kite script sits on a child, but the position that is checked is the KiteString
		// parent's.
		Make("Kite", Vector3.zero, kite).AddComponent<_KiteMovement>().flyingSpeed = 0.1f;
		var chute = OnPath(new GameObject("Chute"), "chute");
		chute.AddComponent<_ParachuteMovement>().flyingSpeed = 0.1f;
		Host.Frames(3);
		foreach (GameObject go in new[] { bird, kite, chute })
			Assert.True(go.transform.position == new Vector3(3f, 0f, 0f));
		Assert.Equal(90f, bird.transform.eulerAngles.y, 2);
		// After 8 more frames x below 2 shows the bird has wrapped back along its path instead of
		// continuing.
		Host.Frames(8);
		Assert.True(bird.transform.position.x < 2f);
	}

	[Fact]
	public void BirdHitByAnArrowBleedsFallsAndGoes()
	{
		ShootAt(() =>
		{
			var bird = OnPath(Make("Bird", Ahead), "bird");
			bird.AddComponent<Animator>();
			bird.AddComponent<_BirdMovement>();
			var body = Make("BirdBody", Ahead, bird);
			body.AddComponent<MeshCollider>();
			// The blood prefab is expected to be spawned under BirdBody, not under the Bird root.
			body.AddComponent<_BirdArrowHitScript>().bloodPart = Host.Prefab(new GameObject("Blood"));
		});
		Assert.True(Find<_BirdMovement>("Bird").isHitByArrow);
		Assert.NotNull(Find<Rigidbody>("Bird"));
		// Unity needs a mesh collider to be convex once a non-kinematic Rigidbody is added, so the
		// hit is expected to set both.
		Assert.True(Find<MeshCollider>("BirdBody").convex);
		Assert.Equal("BirdBody", GameObject.Find("Blood").transform.parent.name);
		Host.Frames(150);
		Assert.Null(GameObject.Find("Bird"));
	}

	[Fact]
	public void FruitBlastsOnceAndStopsItsCarrier()
	{
		ShootAt(() =>
		{
			var bird = OnPath(Make("Bird", Ahead), "bird");
			bird.AddComponent<_BirdMovement>();
			// The fruit is carried by a bird, so a hit on it is also expected to mark the carrier
			// bird as hit.
			var fruit = Button("Fruit", Ahead, bird);
			var blast = fruit.AddComponent<_FruitBlastScript>();
			blast.fruitblast = Host.Prefab(new GameObject("Blast"));
			blast.glowPart = Make("Glow", Ahead, fruit);
		});
		var arrow = GameObject.Find("Arrow");
		Assert.Equal("ArrowTag", arrow.tag);
		Assert.True(arrow.GetComponent<Rigidbody>().useGravity);
		Assert.NotNull(GameObject.Find("Blast"));
		Assert.Null(GameObject.Find("Fruit"));
		Assert.True(Find<_BirdMovement>("Bird").isHitByArrow);
	}

	[Fact]
	public void HitFruitThrowsItsPartsOut()
	{
		ShootAt(() =>
		{
			var fruit = Button("Melon", Ahead);
			// This is FruitBlastScript, a separate type from _FruitBlastScript. Its piece starts
			// as a trigger without gravity, and the hit is expected to flip both settings.
			fruit.AddComponent<FruitBlastScript>();
			var piece = Make("Piece", Ahead, fruit);
			piece.AddComponent<_FruitPartScript>();
			piece.AddComponent<Rigidbody>().useGravity = false;
			piece.AddComponent<Collider>().isTrigger = true;
		});
		Assert.True(Find<FruitBlastScript>("Melon").isArrowHit);
		Assert.True(Find<Rigidbody>("Piece").useGravity);
		Assert.False(Find<Collider>("Piece").isTrigger);
	}

	[Fact]
	public void HitKiteFallsInSmoke()
	{
		ShootAt(() =>
		{
			var kite = Button("Kite", Ahead, OnPath(Make("KiteString", Ahead), "kite"));
			// The smoke prefab gets a TweenRotation so the test can check that its from is set to
			// 360 on x.
			var smoke = Host.Prefab(new GameObject("Smoke"));
			smoke.AddComponent<TweenRotation>();
			kite.AddComponent<_KiteMovement>().smokePart = smoke;
		});
		Assert.Null(GameObject.Find("KiteString"));
		Assert.Equal("ArrowTag", GameObject.Find("Arrow").tag);
		Assert.Equal(new Vector3(360f, 0f, 0f), Find<TweenRotation>("Smoke").from);
		Assert.True(GameObject.Find("Smoke").transform.position == Ahead);
	}

	[Fact]
	public void HitLampBlastsAndTakesItsString()
	{
		// The lamp is the child of String, and the hit is expected to destroy that parent.
		ShootAt(() => Button("Lamp", Ahead, Make("String", Ahead)).AddComponent<_LampTargetScript>()._LightBlastPart = Host.Prefab(new GameObject("LightBlast")));
		Assert.Null(GameObject.Find("String"));
		Assert.NotNull(GameObject.Find("LightBlast"));
		Assert.Equal("ArrowTag", GameObject.Find("Arrow").tag);
	}

	[Fact]
	public void HitHangingFoxFallsAndFailsTheLevel()
	{
		ShootAt(() =>
		{
			var fox = Make("Fox", Ahead, Make("Rope", Ahead));
			// The FallTrigger is mapped to a Fall state so the later animator-state check has a
			// state to reach.
			Host.MapTrigger(fox.AddComponent<Animator>(), "FallTrigger", "Fall", 1f);
			Make("FoxBody", Ahead, fox);
			Button("FoxHook", Ahead, fox).AddComponent<_HangingFoxFallDown>().bloodSpray = Host.Prefab(new GameObject("BloodSpray"));
		});
		// The level-failed flag is read from the shooot type itself, not from an instance.
		Assert.True(shooot.isLevelfailed);
		Assert.Null(GameObject.Find("Fox").transform.parent);
		Assert.True(Find<Animator>("Fox").GetCurrentAnimatorStateInfo(0).IsName("Fall"));
		Assert.Equal("FoxBody", GameObject.Find("Arrow").transform.parent.name);
		Assert.Equal("FoxBody", GameObject.Find("BloodSpray").transform.parent.name);
		Host.Frames(150);
		Assert.Null(GameObject.Find("Fox"));
	}

	[Fact]
	public void HitHangingTargetDropsItsBoardAndGoes()
	{
		ShootAt(() =>
		{
			var hanging = Make("Hanging", Ahead);
			hanging.AddComponent<MeshCollider>();
			Make("Board", Ahead, hanging);
			// FoxMesh is placed at OffLine, away from Ahead, yet its collider is still expected to
			// become convex.
			hanging.AddComponent<_HangingtargetFall>().foxMeshCol = Make("FoxMesh", OffLine).AddComponent<MeshCollider>();
		});
		Assert.NotNull(Find<Rigidbody>("Board"));
		Assert.True(Find<MeshCollider>("Hanging").convex && Find<MeshCollider>("FoxMesh").convex);
		Host.Frames(300);
		Assert.Null(GameObject.Find("Hanging"));
	}

	[Fact]
	public void FallingPartAndFinishedEffectRemoveThemselves()
	{
		var part = Make("Part", new Vector3(0f, 3f, 0f));
		part.AddComponent<Rigidbody>();
		part.AddComponent<_FallingPartScript>();
		Button("polySurface58", Vector3.zero);
		var effect = Make("Anim", Vector3.zero, Make("Effect", Vector3.zero)).AddComponent<_DestroyAfterAnimComplete>();
		// onAnimCompleted is non-public, so it is called through reflection. The parent Effect,
		// not just Anim, is expected to disappear.
		typeof(_DestroyAfterAnimComplete).GetMethod("onAnimCompleted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(effect, null);
		Host.Frames(60);
		Assert.Null(GameObject.Find("Part"));
		Assert.Null(GameObject.Find("Effect"));
	}

	[Fact]
	public void FindChildByRecursiveFindsANamedObjectAtAnyDepth()
	{
		var root = Make("Root", Vector3.zero);
		Make("Leaf", Vector3.zero, root);
		// Deep sits three levels below Root (Branch, Middle, Deep), and Leaf is a sibling branch.
		var deep = Make("Deep", Vector3.zero, Make("Middle", Vector3.zero, Make("Branch", Vector3.zero, root)));
		Assert.Same(deep.transform, root.transform.FindChildByRecursive("Deep"));
		Assert.Null(root.transform.FindChildByRecursive("Missing"));
	}

	[Fact]
	public void TemplateScriptsLoadTheirScenesOrLog()
	{
		new GameObject("Menu").AddComponent<menuScript>().loadGame();
		Host.Frame();
		Assert.Equal("archery", Scene());
		Level(Arrows(3));
		Find<shooot>("GameManager").loadMainMenu();
		Host.Frame();
		Assert.Equal("menu", Scene());
		// The AI level is checked separately, through shoootAI's own loadMainMenu.
		AiLevel(Arrows(3));
		Find<shoootAI>("GameManager").loadMainMenu();
		Host.Frame();
		Assert.Equal("menu", Scene());
		new GameObject("Test").AddComponent<_CoRutineTest>();
		Make("Ball", new Vector3(0f, 2f, 0f)).AddComponent<Rigidbody>();
		Button("Ground", Vector3.zero).AddComponent<groundhit>();
		Host.Frames(60);
		Assert.Contains("Inside Update", Host.Log);
		Assert.Contains("Inside CoRutine", Host.Log);
		// Expects a Vector3 written to the log in Unity's one-decimal format once the ball falls
		// from y 2 onto the ground.
		Assert.Contains("(0.0, 0.5, 0.0)", Host.Log);
	}
}
