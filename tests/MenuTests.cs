/*
 * Tests the main menu in level 0: background music, the escape-key exit dialog, the play button,
 * store links and quitting. Menu builds the sound, a dialog parked at x = 10, the play button and
 * the mainmenu script, then sets TsAdsManager's static flag and the package name that the rate
 * link uses.
 */
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	GameObject sound, dialog, play;
	mainmenu menu;

	void Menu()
	{
		sound = Make("BgSound", typeof(AudioSource), typeof(BgSoundController));
		dialog = Make("exitdialog", 10f, 0f);
		play = Make("play");
		menu = Make("menu").AddComponent<mainmenu>();
		menu.playbtn = play;
		// FirstTimeFlag is static and outlives the per-test reset, so each build sets it.
		TsAdsManager.FirstTimeFlag = false;
		menu.gameObject.AddComponent<TsAdsManager>().GooglePackage = "com.example.shop";
	}

	[Fact]
	public void MenuPlaysMusicOpensExitDialogAndPlays()
	{
		Load(0, Menu);
		Engine.Step();
		Assert.True(GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying);
		// Escape slides the dialog to x = 0 within 1.1 s and hides play.
		Engine.KeyDown(KeyCode.Escape);
		Engine.Run(1.1f);
		Assert.Equal(0f, dialog.transform.position.x, 3);
		Assert.False(play.activeSelf);
		AudioSource music = GameObject.Find("BgSound").GetComponent<AudioSource>();
		// A no-op loader means loading level 1 builds nothing, so the BgSound still found
		// afterwards must have survived the load.
		Engine.LevelLoader = n => { };
		menu.gameObject.SendMessage("play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Same(music, GameObject.Find("BgSound").GetComponent<AudioSource>());
	}

	[Fact]
	public void BackToMenuKeepsTheOneBgSoundPlaying()
	{
		Load(0, Menu);
		Engine.Step();
		GameObject first = sound;
		// The second build's BgSound is destroyed (sound == null uses Unity's destroyed-object
		// check), and the first keeps playing without a restart, so plays stays 1.
		Load(0, Menu);
		Engine.Step();
		Assert.True(sound == null);
		Assert.Same(first, GameObject.Find("BgSound"));
		Assert.Equal(1, first.GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void ExitDialogButtonsAndStoreLinks()
	{
		Load(0, Menu);
		Engine.Step();
		menu.gameObject.SendMessage("morefun");
		Assert.StartsWith("https://play.google.com/store/apps/developer?id=", Engine.OpenedURLs[0]);
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		// With the dialog just opened, rateus opens no link.
		menu.gameObject.SendMessage("rateus");
		Assert.Single(Engine.OpenedURLs);
		menu.gameObject.SendMessage("nobtn");
		Engine.Run(1.1f);
		Assert.Equal(10f, dialog.transform.position.x, 3);
		Assert.True(play.activeSelf);
		// Once nobtn has closed the dialog, rateus opens the market link for the configured
		// package.
		menu.gameObject.SendMessage("rateus");
		Assert.Equal("market://details?id=com.example.shop", Engine.OpenedURLs[1]);
		menu.gameObject.SendMessage("yesbtn");
		Assert.True(Engine.QuitCalled);
	}
}
