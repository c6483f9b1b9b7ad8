/*
 * Checks the menu scripts headless. Buttons are pressed by calling their handlers directly or
 * through Host.Key and Host.Pointer, a frame lets any scene load happen, and then the active scene
 * name and PlayerPrefs are compared.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void MenuButtonsLoadTheirScenesSaveTheModeAndResetWipesPrefs()
	{
		Load("mainPage");
		var menu = Find<_ModeLoader>("Menu");
		// Each tuple is a handler, the scene it loads and the modeValue left saved; shop and exit
		// keep arcade's 3.
		foreach (var (click, scene, mode) in new (Action, string, int)[] {
			(menu.onPlayClick, "modePage", 0), (menu.onTragetModeClick, "targetLevelPage", 1),
			(menu.onRescueModeClick, "rescueLevelPage", 2), (menu.onArcadeModeClick, "arcadeLevelPage", 3),
			(menu.onShopClick, "allShop", 3), (menu.onExitClick, "exitPage", 3) })
		{
			click();
			Host.Frame();
			Assert.Equal((scene, mode), (Scene(), PlayerPrefs.GetInt("modeValue")));
		}
		// Read at once, with no frame in between.
		menu.onResetClick();
		Assert.Equal(0, PlayerPrefs.GetInt("modeValue"));
	}

	[Fact]
	public void BackKeyClimbsFromLevelPageToExit()
	{
		Load("targetLevelPage");
		foreach (string scene in new[] { "modePage", "mainPage", "exitPage" })
		{
			Host.Key(KeyCode.Escape, true);
			Host.Frame();
			Host.Key(KeyCode.Escape, false);
			Host.Frame();
			Assert.Equal(scene, Scene());
		}
		Load("targetLevelPage");
		// Held for three frames, the key still climbs only one page.
		Host.Key(KeyCode.Escape, true);
		Host.Frames(3);
		Host.Key(KeyCode.Escape, false);
		Host.Frame();
		Assert.Equal("modePage", Scene());
	}

	[Fact]
	public void LevelSelectSavesThePressedLevelPerModeAndLoadsIt()
	{
		PlayerPrefs.SetInt("modeValue", 2);
		Load("targetLevelPage");
		Assert.Equal("T2", Find<UILabel>("T2").text);
		// The pressed object is set on UICamera's touch directly rather than tapped; in mode 2 the
		// level goes into rescueLvl, and targetLvl stays empty.
		UICamera.currentTouch.pressed = GameObject.Find("T2");
		Find<_ModeLoader>("Menu").onLevelSelect();
		Host.Frame();
		Assert.Equal(("T2", "T2", ""), (Scene(), PlayerPrefs.GetString("rescueLvl"), PlayerPrefs.GetString("targetLvl")));
		Load("targetLevelPage");
		Find<_LavelLoaderScrpt>("T1").onLevelLoad();
		Host.Frame();
		Assert.Equal("T1", Scene());
	}

	[Fact]
	public void GirlLoadsTheSavedLevelOnceHerShotHasPlayed()
	{
		PlayerPrefs.SetInt("modeValue", 3);
		PlayerPrefs.SetString("arcadeLvl", "T2");
		var girl = new GameObject("Girl");
		Host.Enter(girl.AddComponent<Animator>(), "GirlShoot", 0.5f);
		girl.AddComponent<_GirlAnimCtrlrScript>();
		// The animator starts halfway through GirlShoot; 25 frames are too few for the load, and
		// 35 are enough.
		Host.Frames(25);
		Assert.Equal("", Scene());
		Host.Frames(10);
		Assert.Equal("T2", Scene());
	}

	[Fact]
	public void InstructionsShowOnTheFirstRunOnly()
	{
		Load("T1");
		Assert.True(Find<_InstructionOnceShow>("Instructions").instrucionObj.activeSelf);
		Load("T2");
		Assert.False(Find<_InstructionOnceShow>("Instructions").instrucionObj.activeSelf);
	}

	[Fact]
	public void BackKeyQuits()
	{
		new GameObject("Exit").AddComponent<_ExitScript>();
		Host.Frame();
		Assert.False(Host.QuitRequested);
		Host.Key(KeyCode.Escape, true);
		Host.Frame();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void SoundIsKeptAcrossScenesLoadsTheMenuAndMTogglesMute()
	{
		var sound = new GameObject("Sound");
		var source = sound.AddComponent<AudioSource>();
		sound.AddComponent<soundOptions>();
		Host.Frames(2);
		// Starting with no scene, soundOptions loads menu, sets the volume to 0.25 and keeps its
		// own object.
		Assert.Equal(("menu", 0.25f), (Scene(), source.volume));
		Assert.Same(sound, GameObject.Find("Sound"));
		foreach (float volume in new[] { 0f, 0.25f })
		{
			Host.Key(KeyCode.M, true);
			Host.Frame();
			Host.Key(KeyCode.M, false);
			Host.Frame();
			Assert.Equal(volume, source.volume);
		}
	}
}
