// The start: does Unity's part (Scenes builds each scene, Host runs the frames) and plays as a
// player would: Play, Target mode, level T1, shots until the level ends, then Next.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		SceneManager.LoadScene("mainPage");
		Host.Frame();
		Say("start");
		Tap(() => GameObject.Find("Menu").GetComponent<_ModeLoader>().onPlayClick(), "Play");
		Tap(() => GameObject.Find("Menu").GetComponent<_ModeLoader>().onTragetModeClick(), "Target mode");
		// Marks T1 as the pressed button before the level tap, as a touch on that button would.
		UICamera.currentTouch.pressed = GameObject.Find("T1");
		Tap(() => GameObject.Find("Menu").GetComponent<_ModeLoader>().onLevelSelect(), "level T1");
		// Stops at the first end dialog, or after ten shots so a level that never ends still
		// finishes the run.
		for (int shot = 1; GameObject.Find("LevelCompleted") == null && GameObject.Find("LevelFailed") == null && shot <= 10; shot++)
		{
			Scenes.Shoot();
			Scenes.Land();
			Say("shot " + shot);
		}
		Console.WriteLine("dialog shown: " + (GameObject.Find("LevelCompleted") != null ? "LevelCompleted" : GameObject.Find("LevelFailed") != null ? "LevelFailed" : "none"));
		// Find gives null when no LevelCompleted is active, so this line throws if the level
		// failed.
		Tap(() => GameObject.Find("LevelCompleted").GetComponent<_LevelReloadScript>().onNextClick(), "Next");
	}

	static void Tap(Action handler, string what)
	{
		handler();
		// Two frames let a scene load asked for by the handler take place before the state is
		// printed.
		Host.Frames(2);
		Say("tap " + what);
	}

	static void Say(string step)
	{
		string line = $"{step,-16} scene {SceneManager.GetActiveScene().name,-16} coins {PlayerPrefs.GetInt("CoinsPref"),4}  interstitials {InterstitialAd.Shown}";
		GameObject arrows = GameObject.Find("ArrowsLabel"), targets = GameObject.Find("TargetsLabel");
		if (arrows != null) line += $"  arrows left {arrows.GetComponent<UILabel>().text}  targets left {targets.GetComponent<UILabel>().text}";
		Console.WriteLine(line);
	}
}
