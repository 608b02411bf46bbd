using UnityEngine;
using Xunit;

public class MenuTests : World
{
	GameObject dialog, play;
	mainmenu menu;

	void Menu()
	{
		Make("BgSound", typeof(AudioSource), typeof(BgSoundController));
		dialog = Make("exitdialog", 10f, 0f);
		play = Make("play");
		menu = Make("menu").AddComponent<mainmenu>();
		menu.playbtn = play;
	}

	[Fact]
	public void MenuPlaysMusicOpensExitDialogAndPlays()
	{
		Load(0, Menu);
		Engine.Step();
		Assert.True(GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying);
		Engine.KeyDown(KeyCode.Escape);
		Engine.Run(1.1f);
		Assert.Equal(0f, dialog.transform.position.x, 3);
		Assert.False(play.activeSelf);
		AudioSource music = GameObject.Find("BgSound").GetComponent<AudioSource>();
		Engine.LevelLoader = n => { };
		menu.gameObject.SendMessage("play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Same(music, GameObject.Find("BgSound").GetComponent<AudioSource>());
	}
}
