/*
 * Tests Drag and three drop targets (cart, fruit slot and basket) across levels 1 to 3. Item makes
 * a draggable tagged sprite, and the tag and level decide what happens on release: spring back,
 * fade, snap back or be taken. Accepting targets reparent the item, remove its Drag and update
 * GameManager fields such as array, counter, counterscene and nextbutton.
 */
using UnityEngine;
using Xunit;

public class ShopTests : World
{
	static GameObject Item(string name, string tag, float x, float y)
	{
		GameObject go = Make(name, x, y, typeof(tk2dSprite), typeof(Drag));
		go.tag = tag;
		return go;
	}

	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	[Fact]
	public void DragKeepsGrabOffsetThenSpringsBackInLevel1()
	{
		GameObject item = null;
		Load(1, () => item = Item("apple", "1", 2f, 1f));
		Engine.Step();
		Drag drag = item.GetComponent<Drag>();
		string events = "";
		drag.ActionDownEvent += () => events += "down ";
		drag.ActionMoveEvent += () => events += "move ";
		drag.ActionUpEvent += () => events += "up";
		// The grab is 0.5 right of the item at (2, 1); dragging to (4.5, 3) leaves it at (4, 3)
		// with that offset kept and z pulled to -1.
		Engine.MouseDown(item, new Vector3(2.5f, 1f));
		Engine.MouseDrag(new Vector3(4.5f, 3f));
		Assert.Equal(new Vector3(4f, 3f, -1f), item.transform.position);
		Engine.MouseUp();
		Assert.Equal("down move up", events);
		// In level 1 a tag "1" item springs back to (2, 1) within 0.6 s, ending with z at 1080
		// degrees.
		Engine.Run(0.6f);
		Assert.Equal(new Vector3(2f, 1f), item.transform.position);
		Assert.Equal(1080f, item.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void DragFadesTag9InLevel1AndSnapsBackWithArrowsInLevel3()
	{
		GameObject item = null;
		Load(1, () => item = Item("villain", "9", 2f, 1f));
		Engine.Step();
		// A tag "9" item in level 1 is still opaque 0.4 s after release and fully faded by 0.6 s.
		DragTo(item, 4f, 1f);
		Engine.Run(0.4f);
		Assert.Equal(1f, item.GetComponent<tk2dSprite>().color.a);
		Engine.Run(0.2f);
		Assert.Equal(0f, item.GetComponent<tk2dSprite>().color.a);

		// GameManager is reset only in the constructor, so this flag carries into the level 3
		// load.
		GameManager.Instance.isgamecheck = true;
		Load(3, () =>
		{
			Make("arrow4", typeof(tk2dSprite));
			Make("arrow2", typeof(tk2dSprite));
			Make("fruit2shade", 5f, 5f);
			item = Item("fruit2", "2", 2f, 1f);
			// The item is parented to a shelf at x = 1 but keeps its world position (2, 1).
			item.transform.parent = Make("shelf", 1f, 0f).transform;
		});
		Engine.Step();
		// Pressing moves arrow2 to fruit2shade plus 0.3 in y and makes both arrows opaque;
		// releasing away from a target snaps the item back and hides them.
		Engine.MouseDown(item, new Vector3(2f, 1f));
		Assert.Equal(new Vector3(5f, 5.3f), At("arrow2"));
		Assert.Equal(1f, GameObject.Find("arrow2").GetComponent<tk2dSprite>().color.a);
		Assert.Equal(1f, GameObject.Find("arrow4").GetComponent<tk2dSprite>().color.a);
		Engine.MouseDrag(new Vector3(4f, 4f));
		Engine.MouseUp();
		Assert.Equal(new Vector3(2f, 1f), item.transform.position);
		Assert.Equal(0f, GameObject.Find("arrow2").GetComponent<tk2dSprite>().color.a);
		Assert.Equal(0f, GameObject.Find("arrow4").GetComponent<tk2dSprite>().color.a);
	}

	[Fact]
	public void CartKeepsTaggedItemsAndSetsNextAfterTen()
	{
		GameObject cart = null, other = null;
		GameObject[] items = new GameObject[10];
		Load(1, () =>
		{
			cart = Make("cart", 0f, -3f, typeof(BoxCollider), typeof(collisonScript1));
			for (int i = 0; i < 10; i++)
				items[i] = Item("item" + i, "9", -9f + 2f * i, 4f);
			other = Item("other", "1", 0f, 6f);
		});
		Engine.Step();
		// The cart takes a tag "9" item as its child, removes its Drag and records its name from
		// array index 1 up; a tag "1" item is left alone and the counter does not change.
		DragTo(items[0], 0f, -3f);
		Assert.Same(cart.transform, items[0].transform.parent);
		Assert.Null(items[0].GetComponent<Drag>());
		Assert.Equal("item0", GameManager.Instance.array[1]);
		Assert.Equal(1, GameManager.Instance.counter);
		DragTo(other, 0f, -3f);
		Assert.Null(other.transform.parent);
		Assert.Equal(1, GameManager.Instance.counter);
		// nextbutton stays false through the ninth item.
		for (int i = 1; i < 10; i++)
		{
			Assert.False(GameManager.Instance.nextbutton);
			DragTo(items[i], 0f, -3f);
		}
		// The extra frame is needed before the tenth drop shows in array[10] and nextbutton.
		Engine.Step();
		Assert.Equal("item9", GameManager.Instance.array[10]);
		Assert.True(GameManager.Instance.nextbutton);
	}

	GameObject slot;

	void Slot()
	{
		slot = Make("slot", 0f, -3f, typeof(BoxCollider), typeof(palcecollision1));
		slot.tag = "2";
		// Scene1 becomes the parent of the fruit that the slot accepts.
		Make("Scene1");
		Make("stars", typeof(ParticleSystem));
		Make("arrow2", typeof(tk2dSprite));
		Make("CompleteSound", typeof(AudioSource));
	}

	[Fact]
	public void FruitSlotTakesMatchingItem()
	{
		GameObject fruit = null;
		Load(2, () => { Slot(); fruit = Item("fruit2", "2", 3f, 3f); });
		Engine.Step();
		// A matching tag "2" fruit snaps to the slot, moves under Scene1, loses Drag, brings the
		// stars to the slot, hides arrow2, plays the sound and raises counterscene to 1.
		DragTo(fruit, 0f, -3f);
		Assert.Equal(slot.transform.position, fruit.transform.position);
		Assert.Equal("Scene1", fruit.transform.parent.name);
		Assert.Null(fruit.GetComponent<Drag>());
		Assert.Equal(slot.transform.position, At("stars"));
		Assert.True(GameObject.Find("stars").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(0f, GameObject.Find("arrow2").GetComponent<tk2dSprite>().color.a);
		Assert.True(GameObject.Find("CompleteSound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, GameManager.Instance.counterscene);
	}

	[Fact]
	public void FruitSlotRefusesWrongTagAndSecondItem()
	{
		GameObject wrong = null, first = null, second = null;
		Load(2, () => { Slot(); wrong = Item("fruit1", "1", 3f, 3f); first = Item("fruit2", "2", 5f, 3f); second = Item("fruit2b", "2", 7f, 3f); });
		Engine.Step();
		// A wrong tag keeps its Drag, and a second matching fruit is refused once the slot is
		// filled.
		DragTo(wrong, 0f, -3f);
		Assert.NotNull(wrong.GetComponent<Drag>());
		Assert.Equal(0, GameManager.Instance.counterscene);
		DragTo(first, 0f, -3f);
		DragTo(second, 0f, -3f);
		Assert.NotNull(second.GetComponent<Drag>());
		Assert.Equal(1, GameManager.Instance.counterscene);
	}

	[Fact]
	public void BasketTakesObjOnceTicksItsSlotAndTips()
	{
		GameObject basket = null, item = null;
		Load(2, () =>
		{
			basket = Make("basket (2)", 0f, -3f, typeof(BoxCollider), typeof(tk2dSprite), typeof(collisonScript));
			Make("arrow1", typeof(tk2dSprite));
			Make("stars", typeof(ParticleSystem));
			Make("CompleteSound", typeof(AudioSource));
			for (int i = 1; i <= 4; i++)
			{
				// Markers "1" to "4" sit at (i, 5) and their "t" partners at (i, 8).
				Make("" + i, i, 5f);
				Make(i + "t", i, 8f);
			}
			item = Item("item3", "obj", 4f, 2f);
		});
		Engine.Step();
		// The basket changes the "obj" tag to "none" so the item cannot be taken again, adopts it
		// and moves "3t" and the stars onto marker "3".
		DragTo(item, 0f, -3f);
		Assert.Equal("none", item.tag);
		Assert.Null(item.GetComponent<Drag>());
		Assert.Same(basket.transform, item.transform.parent);
		Assert.Equal(At("3"), At("3t"));
		Assert.Equal(At("3"), At("stars"));
		Assert.True(GameObject.Find("CompleteSound").GetComponent<AudioSource>().isPlaying);
		// The basket tips to 90 degrees with sorting order 5, returns to 0 by 1.3 s, and the other
		// markers, such as "2t", stay put.
		Engine.Run(0.3f);
		Assert.Equal(90f, basket.transform.eulerAngles.z, 2);
		Assert.Equal(5, basket.GetComponent<tk2dSprite>().SortingOrder);
		Engine.Run(1f);
		Assert.Equal(0f, basket.transform.eulerAngles.z, 2);
		Assert.Equal(new Vector3(2f, 8f), At("2t"));
	}
}
