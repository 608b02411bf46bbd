/*
 * Drives the main menu through the stub engine. Main installs Build as the level loader before
 * loading level 0, so the load itself creates the objects. It then alternates an input (a key, or
 * a message sent to the menu object) with simulated frames, and calls Show after each to print the
 * state. The static fields keep the objects Build made, so Show can read them afterwards.
 */
using System;
using UnityEngine;

// Plays the engine's part for the main menu: builds level 0 from the real scripts, presses Back,
// No, Rate us and Play, and prints what the objects show after each step.
static class Program
{
	static GameObject menu, dialog, play;

	static void Main()
	{
		// This must be set before LoadLevel, because Engine.Load builds a scene only through this
		// delegate; without it, level 0 stays empty and the fields stay null.
		Engine.LevelLoader = Build;
		Application.LoadLevel(0);
		// At the default step of 1/60 s, half a second is 30 frames, and the first of them runs
		// every Start.
		Engine.Run(0.5f);
		Show("menu opened");

		// GetKeyDown sees the key only during the next frame; Step then clears it.
		Engine.KeyDown(KeyCode.Escape);
		Engine.Run(1.5f);
		Show("Back pressed");

		menu.SendMessage("nobtn");
		Engine.Run(1.5f);
		Show("No pressed");

		menu.SendMessage("rateus");
		Engine.Step();
		Show("Rate us pressed");

		menu.SendMessage("play");
		Engine.Step();
		Show("Play pressed");
	}

	// The menu's scene; no other scene is built, so level 1 loads empty.
	static void Build(int level)
	{
		if (level != 0)
			return;
		GameObject music = new GameObject("BgSound");
		music.AddComponent<AudioSource>();
		music.AddComponent<BgSoundController>();
		dialog = new GameObject("exitdialog");
		dialog.transform.position = new Vector3(10f, 0f, 0f);
		play = new GameObject("play");
		menu = new GameObject("menu");
		menu.AddComponent<mainmenu>().playbtn = play;
		TsAdsManager ads = menu.AddComponent<TsAdsManager>();
		ads.BannerPosition = AMPosition.Top;
		ads.GooglePackage = "com.example.shopandcook";
		ads.PSBannerID = "example-banner";
		ads.PSInterstitialID = "example-interstitial";
		ads.PSUnityID = "example-unity";
	}

	static void Show(string step)
	{
		Console.WriteLine("== " + step);
		// Find skips inactive objects, so music that is inactive or destroyed prints false instead
		// of throwing.
		GameObject music = GameObject.Find("BgSound");
		Console.WriteLine("music playing:      " + (music != null && music.GetComponent<AudioSource>().isPlaying));
		if (TsAdsManager.banner != null)
			Console.WriteLine("banner:             " + TsAdsManager.banner.position + ", shown " + TsAdsManager.banner.shown);
		// Build creates dialog and play only for level 0, so their state is printed only while
		// that level is loaded.
		if (Application.loadedLevel == 0)
		{
			Console.WriteLine("exit dialog at x:   " + dialog.transform.position.x.ToString("0.##"));
			Console.WriteLine("play shows:         " + play.activeSelf);
		}
		else
			Console.WriteLine("(level " + Application.loadedLevel + " has no scene built here, so it is empty)");
		// This is the newest entry of the list that Application.OpenURL appends to.
		Console.WriteLine("last URL opened:    " + (Engine.OpenedURLs.Count > 0 ? Engine.OpenedURLs[Engine.OpenedURLs.Count - 1] : "none"));
		Console.WriteLine("level loaded:       " + Application.loadedLevel);
	}
}
