/*
 * Drives three kitchen levels: cutting in level 4, cooking in 5 and soup in 6. Each builder lays
 * out named objects, attaches the scene script and keeps it in a field that the tests then call or
 * message. Ending adds the stars and end sound that every finished level plays. After each input
 * the tests advance time and check positions, animator Playing flags, active flags and, where a
 * level finishes, the next level loaded.
 */
using UnityEngine;
using Xunit;

public class KitchenTests : World
{
	static GameObject Find(string name) { return GameObject.Find(name); }
	static Vector3 At(string name) { return Find(name).transform.position; }
	static bool Played(string name) { return Find(name).GetComponent<AudioSource>().isPlaying; }

	/// <summary>
	/// Creates "stars (1)" to "stars (4)" and the end sound.
	/// </summary>
	static void Ending()
	{
		for (int i = 1; i <= 4; i++)
			Make("stars (" + i + ")", typeof(ParticleSystem));
		Make("endsound", typeof(AudioSource));
	}

	/// <summary>
	/// Set by Cutting while Load runs it, so it is valid only after Load(4, Cutting).
	/// </summary>
	Scene3 cutting;

	void Cutting()
	{
		Ending();
		// Both pictures get six sprite names; the last one is the picture name followed by "3".
		foreach (string picture in new[] { "1", "2" })
			Make(picture, 0f, 0f, typeof(tk2dSprite)).GetComponent<tk2dSprite>().Collection.spriteNames.AddRange(new[] { "11", "12", "13", "14", "15", picture + "3" });
		// Fruits 11 to 14 start at x = 6, off to the side, so later asserts can see them move in.
		for (int i = 11; i <= 14; i++)
			Make("" + i, 6f, 0f, typeof(tk2dSpriteAnimator));
		cutting = Make("Scene3").AddComponent<Scene3>();
		cutting.churi1obj = Make("churi", 0f, 4f);
		cutting.churi2obj = Make("churi (1)", 0f, 4f, typeof(tk2dButton));
		// churi2obj starts hidden; it is used only for the last fruit.
		cutting.churi2obj.SetActive(false);
		cutting.forward = Make("forward");
		cutting.indication = Make("indication");
		cutting.indication1 = Make("indication1");
		cutting.hand = Make("hand", typeof(tk2dSpriteAnimator));
	}

	/// <summary>
	/// All presses arrive in one frame; the 1.5 s run afterwards lets any move they start finish.
	/// </summary>
	void Tap(int picture, int times)
	{
		for (int i = 0; i < times; i++)
			cutting.gameObject.SendMessage("press", picture);
		Engine.Run(1.5f);
	}

	[Fact]
	public void CuttingTapsPicturesThenCutsEachFruit()
	{
		Load(4, Cutting);
		Engine.Step();
		// Three taps advance picture 1 to sprite 2, a fourth leaves it in place, and a fifth sends
		// it to x = 10 while picture 2 moves to -1.64.
		Tap(1, 3);
		Assert.Equal(2, Find("1").GetComponent<tk2dSprite>().spriteId);
		Tap(1, 1);
		Assert.Equal(0f, At("1").x);
		Tap(1, 1);
		Assert.Equal(10f, At("1").x, 3);
		Assert.Equal(-1.64f, At("2").x, 3);
		Tap(2, 5);
		Engine.Run(1.2f);
		// After picture 2's taps, fruit 11 comes to rest near (-1.22, -1.27).
		Near(new Vector3(-1.22f, -1.27f), At("11"));
		// Each churi call starts the next fruit's animation, and 4.5 s later that fruit has moved
		// on to x = 1.64.
		for (int fruit = 11; fruit <= 13; fruit++)
		{
			cutting.churi();
			Assert.True(Find("" + fruit).GetComponent<tk2dSpriteAnimator>().Playing);
			Engine.Run(4.5f);
			Assert.Equal(1.64f, At("" + fruit).x, 3);
		}
		Assert.False(cutting.churi1obj.activeSelf);
		// churi2fun handles fruit 14 and disables its own button so it cannot fire twice.
		cutting.churi2fun();
		Assert.False(cutting.churi2obj.GetComponent<tk2dButton>().enabled);
		Engine.Run(2.5f);
		Assert.Equal(1.64f, At("14").x, 3);
		Assert.True(cutting.forward.activeSelf);
		Assert.True(Find("stars (1)").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Played("endsound"));
		// forwardnext loads the cooking level, 5.
		cutting.forwardnext();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void CuttingHidesHandAndIgnoresKnifeDuringACut()
	{
		Load(4, Cutting);
		Engine.Step();
		// The first press shows the hand, and it hides again within 1.1 s.
		cutting.gameObject.SendMessage("press", 1);
		Assert.True(cutting.hand.activeSelf);
		Engine.Run(1.1f);
		Assert.False(cutting.hand.activeSelf);
		Tap(1, 4);
		Tap(2, 5);
		Engine.Run(1.2f);
		cutting.churi();
		Engine.Run(0.5f);
		// The second churi comes 0.5 s into the first cut; fruit 11 stops playing 1.1 s after the
		// first call and no new cut starts, which shows the second call was ignored.
		cutting.churi();
		Engine.Run(0.6f);
		Assert.False(Find("11").GetComponent<tk2dSpriteAnimator>().Playing);
	}

	Scene5 cooking;
	collisonScript2 pot;

	/// <summary>
	/// Pots pot1 to pot4 wait at x = 9. The BoxCollider on "pot" at (0, 1) is the drop target for
	/// water and corn.
	/// </summary>
	void Cooking()
	{
		Ending();
		foreach (string name in new[] { "indication", "tomato", "carrot", "potato", "thom", "thom (1)", "mixing", "wateronpot" })
			Make(name, 0f, 0f, typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
		foreach (string name in new[] { "Scene5", "switch", "churi2", "churi3", "churi4", "clock", "niddle" })
			Make(name, 5f, 5f);
		Make("fire", typeof(tk2dSpriteAnimator));
		Make("churi", 5f, 5f, typeof(tk2dButton));
		for (int i = 1; i <= 4; i++)
			Make("pot" + i, 9f, 0f);
		Make("water", 5f, -3f, typeof(tk2dSpriteAnimator), typeof(Drag));
		Make("corn", 8f, -3f, typeof(tk2dSpriteAnimator), typeof(Drag));
		cooking = Make("Scene5").AddComponent<Scene5>();
		cooking.indication1 = Make("indication1");
		pot = Make("pot", 0f, 1f, typeof(BoxCollider)).AddComponent<collisonScript2>();
		pot.chamach = Make("chamach");
		pot.indication = Make("hint");
		pot.forward = Make("forward");
	}

	[Fact]
	public void CookingPoursTipsThePotsAndMixes()
	{
		Load(5, Cooking);
		Engine.Step();
		// Within 0.6 s the switch has turned to 90 degrees and the fire is playing.
		Engine.Run(0.6f);
		Assert.Equal(90f, Find("switch").transform.eulerAngles.z, 2);
		Assert.True(Find("fire").GetComponent<tk2dSpriteAnimator>().Playing);
		// Dropping water on the pot plays its animation, then pot1 slides in to -0.84 and the hint
		// shows.
		DragTo(Find("water"), 0f, 1f);
		Assert.True(Find("water").GetComponent<tk2dSpriteAnimator>().Playing);
		Engine.Run(3.5f);
		Assert.Equal(-0.84f, At("pot1").x, 3);
		Assert.True(pot.indication.activeSelf);
		for (int i = 1; i <= 4; i++)
		{
			// churirotate(i) tips pot i to -22 degrees, and 1.5 s later the next pot has arrived
			// at -0.84.
			cooking.churirotate(i);
			Engine.Run(0.6f);
			Assert.Equal(-22f, Find("pot" + i).transform.eulerAngles.z, 2);
			Engine.Run(1.5f);
			if (i < 4)
				Assert.Equal(-0.84f, At("pot" + (i + 1)).x, 3);
		}
		// After the fourth pot, corn sits near (-2.68, -1.17) and thom has been moved under
		// Scene5.
		Near(new Vector3(-2.67853f, -1.172354f), At("corn"));
		Assert.Equal("Scene5", Find("thom").transform.parent.name);
		// Dropping corn shows chamach, starts mixing and fades the carrot below 0.1 alpha within
		// 1.2 s.
		DragTo(Find("corn"), 0f, 1f);
		Engine.Run(1.2f);
		Assert.True(pot.chamach.activeSelf);
		Assert.True(Find("mixing").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.True(Find("carrot").GetComponent<tk2dSprite>().color.a < 0.1f);
		// forward is still hidden 5.7 s after the drop and shown by 6.7 s, when chamach is hidden
		// and the end sound plays.
		Engine.Run(4.5f);
		Assert.False(pot.forward.activeSelf);
		Engine.Run(1f);
		Assert.True(pot.forward.activeSelf);
		Assert.False(pot.chamach.activeSelf);
		Assert.True(Played("endsound"));
	}

	Scene6 soup;

	void Soup()
	{
		Ending();
		Make("indication", typeof(tk2dSprite));
		Make("potanim", 0f, 1f, typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(Drag));
		// The soup starts at 0.1 scale, and a successful pour grows it to 1.
		Make("soup").transform.localScale = new Vector3(0.1f, 0.1f, 1f);
		soup = Make("Scene6").AddComponent<Scene6>();
		soup.forward = Make("forward");
	}

	[Fact]
	public void SoupPourStartsPastTheMark()
	{
		Load(6, Soup);
		Engine.Step();
		// Dropping at x = -2 is past the mark, so the pot ends near (-1.756, 1.000), loses Drag
		// and plays its animation.
		DragTo(Find("potanim"), -2f, 1f);
		Near(new Vector3(-1.756368f, 1.000157f), At("potanim"));
		Assert.Null(Find("potanim").GetComponent<Drag>());
		Assert.True(Find("potanim").GetComponent<tk2dSpriteAnimator>().Playing);
		Engine.Run(1.2f);
		Assert.Equal(1f, Find("soup").transform.localScale.x, 3);
		Assert.True(soup.forward.activeSelf);
		Assert.True(Played("endsound"));
	}

	[Fact]
	public void SoupPotShortOfTheMarkChangesNothing()
	{
		Load(6, Soup);
		Engine.Step();
		// x = -1.5 is short of the mark: Drag stays, nothing plays and forward stays hidden.
		DragTo(Find("potanim"), -1.5f, 1f);
		Engine.Run(1.2f);
		Assert.NotNull(Find("potanim").GetComponent<Drag>());
		Assert.False(Find("potanim").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.False(soup.forward.activeSelf);
	}
}
