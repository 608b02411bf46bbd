/*
 * Runs the checkout level's Scene4 script against hand-built objects. Checkout fills GameManager's
 * cart with two items, fixes Scene4's static values, and makes the named objects the script finds,
 * the nine number keys and the Scene4 component. Price waits for the next item's price to show and
 * reads it; Press imitates a number button followed by plus. Tests check that a correct key adds
 * each price to totalamount, that a wrong key leaves plus disabled, and that the machine button's
 * loop ends.
 */
using UnityEngine;
using Xunit;

public class CheckoutTests : World
{
	Scene4 scene;
	/// <summary>
	/// Key i+1 sits at x = i, y = -4, and Scene4.arraynum gets the keys in this order.
	/// </summary>
	GameObject[] keys = new GameObject[9];

	static string Text(string name) { return GameObject.Find(name).GetComponent<tk2dTextMesh>().text; }
	static bool Playing(string name) { return GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying; }
	static bool Enabled(string name) { return GameObject.Find(name).GetComponent<tk2dButton>().enabled; }

	// Two items in the cart, as collisonScript1 leaves them, and the checkout level.
	void Checkout()
	{
		GameManager.Instance.counter = 2;
		GameManager.Instance.array[1] = "milk";
		GameManager.Instance.array[2] = "bread";
		// Scene4's static fields outlive a test, so they get fixed values here.
		Scene4.totalcount = 40;
		Scene4.randomnum = 3;
		Make("milk", 8f, 0f);
		Make("bread", 8f, 0f);
		Make("lifafa", 8f, 0f);
		Make("barcode");
		Make("+", typeof(tk2dButton));
		Make("TextMesh", typeof(tk2dTextMesh));
		Make("TextMesh (1)", typeof(tk2dTextMesh));
		Make("endsound", typeof(AudioSource));
		for (int i = 1; i <= 4; i++)
			Make("stars (" + i + ")", typeof(ParticleSystem));
		for (int i = 0; i < 9; i++)
			keys[i] = Make("" + (i + 1), i, -4f, typeof(tk2dButton));
		scene = Make("Scene4").AddComponent<Scene4>();
		scene.forward = Make("forward");
		scene.arrow = Make("arrow");
		scene.arraynum = keys;
	}

	// Presses a number key, as its button does while enabled, then plus.
	void Press(int value)
	{
		// btncalc takes the digit plus one, so btncalc(first + 1) below shows first. A disabled
		// key does nothing, so it is skipped, but plus is still called.
		if (Enabled("" + value))
			scene.btncalc(value + 1);
		scene.plus();
	}

	int Price()
	{
		// Runs 4.5 s of frames, then parses the first text mesh as the price.
		Engine.Run(4.5f);
		return int.Parse(Text("TextMesh"));
	}

	[Fact]
	public void CheckoutSumsEachPackedItem()
	{
		Load(2, Checkout);
		Engine.Step();
		// Start packs the cart items into the lifafa copy, so milk's parent is that copy.
		Assert.Equal("lifafa(Clone)", GameObject.Find("milk").transform.parent.name);
		int first = Price();
		Assert.InRange(first, 1, 9);
		// Compared to three decimals.
		Assert.Equal(-2.83f, GameObject.Find("milk").transform.position.x, 3);
		scene.gameObject.SendMessage("btncalc", first + 1);
		Assert.Equal("" + first, Text("TextMesh (1)"));
		Assert.True(Enabled("+"));
		// After a correct key, the keys turn off (key 1 is checked) and plus turns on.
		Assert.False(keys[0].GetComponent<tk2dButton>().enabled);
		scene.plus();
		// A key pressed before the next price shows must leave the display unchanged.
		Press(first);
		Assert.Equal("" + first, Text("TextMesh (1)"));
		Assert.False(scene.forward.activeSelf);
		int second = Price();
		Assert.Equal(-2.83f, GameObject.Find("bread").transform.position.x, 3);
		scene.gameObject.SendMessage("btncalc", second + 1);
		scene.plus();
		Engine.Step();
		// After both items, totalamount holds both prices and the end state shows: forward on,
		// stars (4) and endsound playing, keys and plus off.
		Assert.Equal(first + second, GameManager.Instance.totalamount);
		Assert.Equal("" + (first + second), Text("TextMesh (1)"));
		Assert.True(scene.forward.activeSelf);
		Assert.True(Playing("stars (4)"));
		Assert.True(GameObject.Find("endsound").GetComponent<AudioSource>().isPlaying);
		Assert.False(keys[8].GetComponent<tk2dButton>().enabled);
		Assert.False(Enabled("+"));
		scene.forwardnext();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void WrongKeyLeavesPlusOff()
	{
		Load(2, Checkout);
		Engine.Step();
		// Before any price shows, a key adds nothing.
		Press(3);
		Assert.Equal(0, GameManager.Instance.totalamount);
		int price = Price();
		// price % 9 + 2 stands for digit price % 9 + 1, never the price itself: price 9 gives 2,
		// which is digit 1, and price 4 gives 6, which is digit 5.
		scene.gameObject.SendMessage("btncalc", price % 9 + 2);
		Assert.False(Enabled("+"));
		scene.plus();
		Assert.Equal(0, GameManager.Instance.totalamount);
		Assert.Equal("", Text("TextMesh (1)"));
	}

	[Fact]
	public void MachineButtonRunsCornLoopUntilDaneEnds()
	{
		Load(2, () =>
		{
			Checkout();
			Make("buttin", typeof(tk2dButton), typeof(tk2dSpriteAnimator));
			Make("machine", 0f, 2f);
			Make("corn");
			Make("cornsahe");
			Make("dane");
			Make("Particle System", typeof(ParticleSystem));
		});
		Engine.Step();
		// btnpress turns the machine button off; two frames later the machine has left (0, 2).
		scene.btnpress();
		Assert.False(Enabled("buttin"));
		Engine.Step();
		Engine.Step();
		Assert.NotEqual(new Vector3(0f, 2f), GameObject.Find("machine").transform.position);
		// After 7.5 s the particles play. One second later the machine has stopped, and it stays
		// still for 6 s more with the particles off.
		Engine.Run(7.5f);
		Assert.True(Playing("Particle System"));
		Engine.Run(1f);
		Vector3 still = GameObject.Find("machine").transform.position;
		Assert.False(Playing("Particle System"));
		Engine.Run(6f);
		Assert.Equal(still, GameObject.Find("machine").transform.position);
		Assert.False(Playing("Particle System"));
	}
}
