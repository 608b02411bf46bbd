/*
 * Checks timed visual components by building named objects with Make, advancing the clock with
 * Engine.Step and Engine.Run, and then reading back transforms, sprite alpha, audio state and the
 * loaded level. The alarm test follows one chain: the bar fills, its parent shakes, the cross
 * blinks, the alarm sounds and the level reloads. The other two tests run several motion effects
 * side by side and a texture scroll.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : World
{
	[Fact]
	public void AlarmBarFillsThenShakesBlinksAndReloads()
	{
		int loads = 0;
		GameObject holder = null, bar = null;
		// Load installs this builder as the level loader, so it runs now and again on any later
		// load; loads counts those runs.
		Load(2, () =>
		{
			loads++;
			holder = Make("holder");
			bar = Make("bar3", typeof(completebar));
			bar.transform.parent = holder.transform;
			// The bar starts at zero width so the fill toward 1 can be measured.
			bar.transform.localScale = new Vector3(0f, 1f, 1f);
			Make("cross", typeof(tk2dSprite));
			Make("AlarmSound", typeof(AudioSource));
		});
		Engine.Step();
		// 0.1 s past timenew makes sure the fill has finished even when frame steps do not land on
		// timenew exactly.
		Engine.Run(bar.GetComponent<completebar>().timenew + 0.1f);
		Assert.Equal(1f, bar.transform.localScale.x, 3);
		Assert.True(GameManager.Instance.three);
		// Six sampled frames are enough to catch the peak tilt of the holder, which is expected to
		// reach 5 degrees.
		float most = 0f;
		for (int i = 0; i < 6; i++, Engine.Step())
			most = System.Math.Max(most, holder.transform.eulerAngles.z);
		Assert.Equal(5f, most, 1);
		// After 3 more seconds the shake must have stopped, so one extra frame leaves z unchanged.
		Engine.Run(3f);
		float z = holder.transform.eulerAngles.z;
		Engine.Step();
		Assert.Equal(z, holder.transform.eulerAngles.z);
		Assert.NotNull(GameObject.Find("cross").GetComponent<BlinkEffect>());
		Assert.True(GameObject.Find("AlarmSound").GetComponent<AudioSource>().isPlaying);
		// Two more seconds let the reload happen; the builder then runs a second time, and level 2
		// is loaded again.
		Engine.Run(2f);
		Assert.Equal(2, loads);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void EffectsMoveTurnScaleAndBlink()
	{
		Transform arrow = Make("arrow", typeof(ArrowEffect)).transform;
		Transform button = Make("button", typeof(ButtonEffect)).transform;
		Transform down = Make("down", typeof(DownArrowEffect)).transform;
		Transform left = Make("left", typeof(LeftArrowEffect)).transform;
		Transform loop = Make("loop", typeof(LoopRotate)).transform;
		Transform rotation = Make("rotation", typeof(Rotation)).transform;
		Transform scale = Make("scale", typeof(ScaleBtnEffect)).transform;
		tk2dSprite blink = Make("blink", typeof(tk2dSprite), typeof(BlinkEffect)).GetComponent<tk2dSprite>();
		// After 0.1 s each effect has just left its start, so the ranges only check direction and
		// rough size, not an exact curve.
		Engine.Run(0.1f);
		Assert.InRange(arrow.localScale.x, 0.98f, 0.999f);
		Assert.Equal(1f, arrow.localScale.y);
		Assert.InRange(button.eulerAngles.z, -5f, 4.9f);
		Assert.InRange(down.position.y, -0.2f, -0.01f);
		Assert.InRange(left.position.x, 0.01f, 0.2f);
		Assert.InRange(scale.localScale.x, 1.0001f, 1.1f);
		Assert.Equal(scale.localScale.x, scale.localScale.y);
		// This brings the total to one second, giving loop about -45 degrees and rotation about
		// -15.
		Engine.Run(0.9f);
		Assert.InRange(loop.eulerAngles.z, -46f, -43f);
		Assert.InRange(rotation.eulerAngles.z, -16f, -13f);
		// A character is appended only when alpha differs from the last one recorded, so "101"
		// means opaque, then transparent, then opaque again; 300 frames caps the wait.
		string seen = "";
		for (int i = 0; i < 300 && !seen.Contains("101"); i++, Engine.Step())
			if (!seen.EndsWith("" + blink.color.a))
				seen += blink.color.a;
		Assert.Contains("101", seen);
	}

	[Fact]
	public void ScrollingMovesObjectsAndTextures()
	{
		Transform mover = Make("mover", typeof(ScrollScript)).transform;
		GameObject bg = Make("bg", typeof(Renderer));
		Material material = bg.GetComponent<Renderer>().sharedMaterial;
		// A nonzero starting offset lets the last asserts show that disabling the scroll restores
		// it.
		material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.25f));
		Make("collision", typeof(ParticleSystem), typeof(Renderer));
		Make("partical1", typeof(ParticleSystem), typeof(Renderer));
		bgScrollling scroll = bg.AddComponent<bgScrollling>();
		scroll.speed = 0.3f;
		Engine.Run(1f);
		// One second of ScrollScript moves the object to x = -3.
		Assert.Equal(-3f, mover.position.x, 2);
		Assert.Equal(50, GameObject.Find("partical1").GetComponent<Renderer>().sortingOrder);
		Assert.True(GameObject.Find("collision").GetComponent<ParticleSystem>().isPlaying);
		Engine.Run(3f);
		// The offset wraps into 0..1: about 4 s at speed 0.3 gives 1.2, which wraps to about 0.2,
		// hence the 0.15 to 0.25 range.
		Assert.Equal(Mathf.Repeat(Time.time * 0.3f, 1f), material.GetTextureOffset("_MainTex").x, 4);
		Assert.InRange(material.GetTextureOffset("_MainTex").x, 0.15f, 0.25f);
		// Disabling restores the starting offset right away, before any further frame.
		scroll.enabled = false;
		Assert.Equal(0.5f, material.GetTextureOffset("_MainTex").x);
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").y);
	}
}
