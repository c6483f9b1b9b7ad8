/*
 * Runs whole levels headless: each test builds or loads a level through the Game helpers, fires
 * with Scenes.Shoot, and lets the arrow land with Scenes.Land or a counted run of frames. It then
 * checks statics, HUD labels, saved prefs and the active scene. Frame counts decide how far the
 * game has run at each assertion, so changing a timing in the game can break them.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Game
{
	[Fact]
	public void HeldAndReleasedShotFliesIntoTheTargetAndCompletesTheLevel()
	{
		// One target ahead and three arrows; the 50 coins after the hit are the two arrows left at
		// 25 each.
		Level(Arrows(3), Ahead);
		Scenes.Shoot();
		Assert.NotNull(GameObject.Find("Arrow"));
		Scenes.Land();
		Assert.True(shooot.isLevelCompleted);
		Assert.NotNull(GameObject.Find("LevelCompleted"));
		Assert.Equal("ArcheryTarget", GameObject.Find("Arrow").transform.parent.name);
		Assert.Equal(50, PlayerPrefs.GetInt("CoinsPref"));
	}

	[Fact]
	public void PrevLoadsTheLevelBeforeWhileItStaysAboveZero()
	{
		Load("T2");
		Reload().onPrevClick();
		Host.Frame();
		Assert.Equal("T1", SceneManager.GetActiveScene().name);
		Object dialogs = Find<DailogBoxScript>("DialogBox");
		// From T1 there is no level before, so this press must not reload: the same DialogBox
		// script is found afterwards.
		Reload().onPrevClick();
		Host.Frame();
		Assert.Same(dialogs, Find<DailogBoxScript>("DialogBox"));
	}

	[Fact]
	public void AiArrowThatHitsTheCartShowsTheMissText()
	{
		AiLevel(score => score.AddComponent<ArrowBassedScoreAI>().noOfArrows = 3);
		Button("cart", Ahead);
		Scenes.Shoot();
		Scenes.Land();
		Assert.Equal("Missed. 0 Points", Find<TextMesh>("rt").text);
	}

	static Animator Bow()
	{
		// AimCamera's children are kept in the order they were added, so index 4 is the fifth;
		// reordering them changes which Animator this reads.
		return Find<Camera>("AimCamera").transform.GetChild(4).GetComponent<Animator>();
	}

	static string Label(string name)
	{
		return Find<UILabel>(name).text;
	}

	/// <summary>Fires, holds past the draw while the arrow flies, lets go, waits, then taps once.</summary>
	static void HoldWhileTheArrowFliesThenTap()
	{
		Scenes.Shoot();
		Host.Pointer(400f, 300f, true);
		Host.Frames(100);
		Host.Pointer(400f, 300f, false);
		Scenes.Land();
		Host.Pointer(400f, 300f, true);
		Host.Frame();
		Host.Pointer(400f, 300f, false);
		Host.Frame();
	}

	[Fact]
	public void HoldingDrawsTheBowAndReleaseAfterBowStringFires()
	{
		Level(Arrows(3), Ahead);
		var aim = Find<Camera>("AimCamera");
		Host.Pointer(400f, 300f, true);
		Host.Frames(55);
		// After 55 held frames the zoom is exactly 59.5, and it is 60 after release; both are
		// exact float checks.
		Assert.Equal(59.5f, aim.fieldOfView);
		Assert.True(Bow().GetCurrentAnimatorStateInfo(0).IsName("BowString"));
		Assert.NotNull(GameObject.Find("CrossHair"));
		Assert.Null(GameObject.Find("PauseBtn"));
		// 55 plus 35 frames, 90 in all, is long enough for BowString to have played, so the
		// release fires.
		Host.Frames(35);
		Host.Pointer(400f, 300f, false);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Arrow"));
		Assert.Equal(60f, aim.fieldOfView);
		Assert.Null(GameObject.Find("CrossHair"));
		Assert.NotNull(GameObject.Find("PauseBtn"));
	}

	[Fact]
	public void NoShotBelowY200BeforeBowStringHasPlayedOrWhilePaused()
	{
		Level(Arrows(3), Ahead);
		// A press at y 100 is below the 200 line and fires nothing, even after the 90 frames that
		// do fire at y 300.
		Host.Pointer(400f, 100f, true);
		Host.Frames(90);
		Host.Pointer(400f, 100f, false);
		Host.Frame();
		Assert.Null(GameObject.Find("Arrow"));
		// At y 300 but held only 60 frames, short of the 90 needed, so no arrow and the bow is at
		// Idle.
		Host.Pointer(400f, 300f, true);
		Host.Frames(60);
		Host.Pointer(400f, 300f, false);
		Host.Frame();
		Assert.Null(GameObject.Find("Arrow"));
		Assert.True(Bow().GetCurrentAnimatorStateInfo(0).IsName("Idle"));
		Reload().onPauseClick();
		Scenes.Shoot();
		Assert.Null(GameObject.Find("Arrow"));
		Level(Arrows(3), Ahead, OffLine);
		HoldWhileTheArrowFliesThenTap();
		// Only one hit is counted: the hold during the flight and the tap after landing add
		// nothing.
		Assert.Equal(1, _ArrowBassedScore.noOfHittedArrows);
	}

	[Fact]
	public void ArrowTurnsAlongItsFlightCameraFollowsInSlowMotionAndAimComesBack()
	{
		Level(Arrows(3), Ahead, OffLine);
		Scenes.Shoot();
		Host.Frames(10);
		var arrow = GameObject.Find("Arrow");
		var arrowCam = Find<Camera>("ArrowCamera");
		// Vector3.right turned by the arrow's rotation is its local x axis; above 0.99 keeps it
		// within about 8 degrees of world x.
		Assert.True((arrow.transform.rotation * Vector3.right).x > 0.99f);
		Assert.True(arrowCam.enabled);
		Assert.True(Vector3.Distance(arrow.transform.position, arrowCam.transform.position) < 3f);
		Assert.Equal(0.5f, Time.timeScale);
		Scenes.Land();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(arrowCam.enabled);
		Assert.True(Find<Camera>("AimCamera").enabled);
		Scenes.Shoot();
		Assert.Equal(2, _ArrowBassedScore.noOfHittedArrows);
	}

	[Fact]
	public void ArrowSticksInTerrainSpinWheelAndCart()
	{
		foreach (var (name, tag) in new[] { ("Ground", "Terrain"), ("Wheel", "SpinWheel"), ("cart", "Untagged") })
		{
			ShootAt(() => Button(name, Ahead).tag = tag);
			var arrow = GameObject.Find("Arrow");
			Assert.True(arrow.GetComponent<arrowScript>().isStuck);
			Assert.True(arrow.GetComponent<Rigidbody>().isKinematic);
			// The arrow is parented to the terrain and the wheel, but it is left at the root for
			// the untagged cart.
			Assert.Equal(tag == "Untagged" ? null : name, arrow.transform.parent?.name);
			Host.Frames(70);
			Assert.False(Find<Camera>("ArrowCamera").enabled);
		}
		// Read after the last pass, so the text comes from the cart shot.
		Assert.Equal("Missed. 0 Points", Find<TextMesh>("rt").text);
	}

	[Fact]
	public void MissPastThirtyUnitsWithTheLastArrowAndATargetLeftFailsTheLevel()
	{
		Level(Arrows(1), OffLine);
		Scenes.Shoot();
		Host.Frames(250);
		Assert.True(shooot.isLevelfailed);
		Assert.False(shooot.isLevelCompleted);
		Assert.NotNull(GameObject.Find("LevelFailed"));
	}

	[Fact]
	public void HudShowsArrowsAndTargetsLeftAndCoinsAt25AnArrow()
	{
		Level(Arrows(3), Ahead, OffLine);
		// 75 coins are the three unused arrows at 25 each; one hit leaves two arrows, one target
		// and 50.
		Assert.Equal(("3", "2", 75), (Label("ArrowsLabel"), Label("TargetsLabel"), DailogBoxScript.gotCoins));
		Scenes.Shoot();
		Scenes.Land();
		Assert.Equal(("2", "1", 50), (Label("ArrowsLabel"), Label("TargetsLabel"), DailogBoxScript.gotCoins));
	}

	[Fact]
	public void BoughtArrowsAddToTheLevelAndAreSpentWhenItEnds()
	{
		PlayerPrefs.SetInt("purchasedArrow", 2);
		Level(Arrows(1), Ahead);
		Assert.Equal("3", Label("ArrowsLabel"));
		Scenes.Shoot();
		Scenes.Land();
		// Completion spends the bought arrows, and the 50 coins are the two arrows left at 25.
		Assert.Equal((0, 50), (PlayerPrefs.GetInt("purchasedArrow"), PlayerPrefs.GetInt("CoinsPref")));
	}

	[Fact]
	public void CompletionUnlocksTheNextLevelInRescueAndArcadeOnly()
	{
		// Each tuple is modeValue, level, next level and the expected unlock flag; mode 1 leaves
		// T5 at 0, while modes 2 and 3 set L5 and A5 to 1.
		foreach (var (mode, level, next, unlocked) in new[] { (1, "T4", "T5", 0), (2, "L4", "L5", 1), (3, "A4", "A5", 1) })
		{
			PlayerPrefs.SetInt("modeValue", mode);
			Level(level, Arrows(3), Ahead);
			Scenes.Shoot();
			Scenes.Land();
			Assert.Equal(unlocked, PlayerPrefs.GetInt(next));
		}
	}

	[Fact]
	public void ArrowAndTargetBassedCountsTargetsOtherThanRapidTarget()
	{
		// A RapidTarget tagged Target sits off line, yet the label shows 1 target; the one arrow
		// left after the hit gives 25 coins.
		Level(score => { score.AddComponent<ArrowAndTargetBassed>().noOfArrows = 2; Button("RapidTarget", OffLine).tag = "Target"; }, Ahead);
		Assert.Equal(("2", "1"), (Label("ArrowsLabel"), Label("TargetsLabel")));
		Scenes.Shoot();
		Scenes.Land();
		Assert.True(shooot.isLevelCompleted);
		Assert.Equal(25, PlayerPrefs.GetInt("CoinsPref"));
	}

	[Fact]
	public void RapidScoreFailsOnceEveryArrowIsUsedAndSpendsBoughtArrows()
	{
		PlayerPrefs.SetInt("purchasedArrow", 1);
		Level(score => { var rapid = score.AddComponent<_RapidScore>(); rapid.noOfArrows = 1; rapid.targetScore = 40; }, OffLine);
		// 2 is the level's arrow plus the one bought; 40 is targetScore, shown where other modes
		// show targets.
		Assert.Equal(("2", "40"), (Label("ArrowsLabel"), Label("TargetsLabel")));
		Scenes.Shoot();
		Host.Frames(250);
		Assert.False(shooot.isLevelfailed);
		Scenes.Shoot();
		Host.Frames(250);
		Assert.True(shooot.isLevelfailed);
		Assert.Equal(0, PlayerPrefs.GetInt("purchasedArrow"));
	}

	[Fact]
	public void ScoreManagerCompletesOnceHitsReachTheMoves()
	{
		Level(score => score.AddComponent<_ScoreManager>().noOfMoves = 2, Ahead);
		Assert.Equal("2", Label("TargetsLabel"));
		Scenes.Shoot();
		Scenes.Land();
		Assert.Equal("1", Label("TargetsLabel"));
		Assert.False(shooot.isLevelCompleted);
		Scenes.Shoot();
		Scenes.Land();
		Assert.True(shooot.isLevelCompleted);
	}

	[Fact]
	public void LevelEndButtonsReloadGoNextGoHomeAndPauseWithInterstitials()
	{
		PlayerPrefs.SetInt("modeValue", 1);
		Load("T1");
		Reload().isReloadClick();
		Host.Frame();
		// Reload, next and home each show one interstitial, so Shown counts 1, 2, 3.
		Assert.Equal(("T1", 1), (Scene(), InterstitialAd.Shown));
		Reload().onNextClick();
		Host.Frame();
		Assert.Equal(("T2", 2), (Scene(), InterstitialAd.Shown));
		Reload().onHomeClick();
		Host.Frame();
		Assert.Equal(("targetLevelPage", 3), (Scene(), InterstitialAd.Shown));
		Load("T1");
		Reload().onPauseClick();
		Assert.True(shooot.isPaused);
	}

	[Fact]
	public void NextPastTheLastLevelOfEachModeLoadsTheModePage()
	{
		foreach (var (mode, last) in new[] { (1, "T15"), (2, "L8"), (3, "A15") })
		{
			PlayerPrefs.SetInt("modeValue", mode);
			Level(last, Arrows(3));
			Reload().onNextClick();
			Host.Frame();
			Assert.Equal("modePage", Scene());
		}
	}

	[Fact]
	public void AiShotIntoTheTargetCompletesTheAiLevel()
	{
		// A static, cleared first so that the assertion below shows the AI hit sets it.
		_CamRot.isSystemReady = false;
		AiLevel(score => score.AddComponent<ArrowBassedScoreAI>().noOfArrows = 2, Ahead);
		Scenes.Shoot();
		Scenes.Land();
		Assert.True(shoootAI.isAILevelCompleted);
		Assert.True(_CamRot.isSystemReady);
		Assert.Equal("ArcheryTarget", GameObject.Find("Arrow").transform.parent.name);
		AiLevel(score => score.AddComponent<ArrowBassedScoreAI>().noOfArrows = 3, Ahead, OffLine);
		HoldWhileTheArrowFliesThenTap();
		Assert.Equal(1, ArrowBassedScoreAI.noOfHittedArrows);
	}

	[Fact]
	public void AiLevelFailsWhenItsArrowsRunOutAndCompletesOnItsMoves()
	{
		AiLevel(score => score.AddComponent<ArrowBassedScoreAI>().noOfArrows = 1, OffLine);
		Scenes.Shoot();
		Host.Frames(250);
		Assert.True(shoootAI.isAILevelfailed);
		AiLevel(score => score.AddComponent<ScoreManagerAI>().noOfMoves = 1, Ahead);
		Scenes.Shoot();
		Scenes.Land();
		Assert.True(shoootAI.isAILevelCompleted);
	}
}
