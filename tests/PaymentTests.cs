/*
 * Tests the level 3 payment scene, where a total of 27 is paid by dragging coins onto the tray.
 * The tests show that a coin is accepted only if it keeps the collected amount at or below the
 * total. Coin drags one coin to the tray and then steps one frame so the drop is handled.
 */
using UnityEngine;
using Xunit;

public class PaymentTests : World
{
	Scene2 scene;
	GameObject tray;

	void Payment()
	{
		// The total is set before Load so Scene2 shows "27".
		GameManager.Instance.totalamount = 27;
		Make("TextMesh (1)", typeof(tk2dTextMesh));
		Make("TextMesh (2)", typeof(tk2dTextMesh));
		Make("endsound", typeof(AudioSource));
		for (int i = 2; i <= 4; i++)
			Make("stars (" + i + ")", typeof(ParticleSystem));
		Make("arrow4", typeof(tk2dSprite));
		tray = Make("tray", 0f, -3f, typeof(BoxCollider), typeof(palcecollision));
		// x is incremented before each use, so the coins sit at x = -4, -2, 0, 2 and 4; "50" is at
		// -4.
		int x = -6;
		foreach (string coin in new[] { "50", "20", "5", "2", "1" })
			Make(coin, x += 2, 3f, typeof(tk2dSprite), typeof(Drag));
		scene = Make("Scene2").AddComponent<Scene2>();
		scene.forward = Make("forward");
	}

	static GameObject Coin(string name)
	{
		GameObject coin = GameObject.Find(name);
		DragTo(coin, 0f, -3f);
		Engine.Step();
		return coin;
	}

	[Fact]
	public void CoinsPayTheTotal()
	{
		Load(3, Payment);
		Engine.Step();
		Assert.Equal("27", GameObject.Find("TextMesh (1)").GetComponent<tk2dTextMesh>().text);
		// An accepted coin loses Drag, gets sorting order 30, snaps to the tray and the collected
		// text shows 20.
		GameObject twenty = Coin("20");
		Assert.Null(twenty.GetComponent<Drag>());
		Assert.Equal(30, twenty.GetComponent<tk2dSprite>().SortingOrder);
		Assert.Equal(tray.transform.position, twenty.transform.position);
		Assert.Equal("20", GameObject.Find("TextMesh (2)").GetComponent<tk2dTextMesh>().text);
		// 20 + 5 = 25 is short; the 2 brings it to 27, which shows forward and plays stars (3).
		Coin("5");
		Assert.False(scene.forward.activeSelf);
		Coin("2");
		Assert.True(scene.forward.activeSelf);
		Assert.True(GameObject.Find("stars (3)").GetComponent<ParticleSystem>().isPlaying);
		Engine.Run(1f);
		Assert.Equal(1, GameObject.Find("endsound").GetComponent<AudioSource>().plays);
		scene.next();
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void CoinPastTheTotalIsRefusedAndSnapsBack()
	{
		Load(3, Payment);
		Engine.Step();
		// 50 exceeds 27, so the coin keeps Drag, returns to (-4, 3) and nothing is collected.
		GameObject fifty = Coin("50");
		Assert.NotNull(fifty.GetComponent<Drag>());
		Assert.Equal(new Vector3(-4f, 3f), fifty.transform.position);
		Assert.Equal(0, GameManager.Instance.amountcollect);
		// 20 + 5 + 1 = 26; a 2 would make 28, so it is refused and the amount stays 26.
		Coin("20");
		Coin("5");
		Coin("1");
		GameObject two = Coin("2");
		Assert.NotNull(two.GetComponent<Drag>());
		Assert.Equal(26, GameManager.Instance.amountcollect);
		Assert.False(scene.forward.activeSelf);
	}
}
