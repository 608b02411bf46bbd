using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in world is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty world and a new GameManager.
public abstract class World
{
	protected World()
	{
		Engine.Reset();
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	// A named object with the given components, at the given position.
	protected static GameObject Make(string name, float x = 0f, float y = 0f, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		foreach (Type t in components)
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
		return go;
	}

	protected static GameObject Make(string name, params Type[] components) { return Make(name, 0f, 0f, components); }

	// Loads level n with the objects that build makes.
	protected static void Load(int level, Action build)
	{
		Engine.LevelLoader = n => build();
		Application.LoadLevel(level);
	}

	// Same x and y to three decimals.
	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
	}

	// Presses the object, drags it to (x, y) a frame at a time and releases it.
	protected static void DragTo(GameObject go, float x, float y)
	{
		Vector3 start = go.transform.position;
		Engine.MouseDown(go, start);
		for (int i = 1; i <= 10; i++)
		{
			Engine.MouseDrag(start + (new Vector3(x, y) - start) * (i / 10f));
			Engine.Step();
		}
		Engine.MouseUp();
	}
}
