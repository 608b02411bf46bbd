// Stand-in for 2D Toolkit (tk2d): plain sprites, text meshes, buttons and animators that keep their state and draw nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	// The id of the sprite it shows.
	public int spriteId;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSpriteCollectionData
{
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name) { return spriteNames.IndexOf(name); }
}

public class tk2dTextMesh : Component
{
	public string text = "";
}

public class tk2dButton : Behaviour { }

public class tk2dSpriteAnimationClip { }

// A clip ends about one second after Play, and AnimationCompleted is raised once.
public class tk2dSpriteAnimator : MonoBehaviour
{
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public bool Playing { get; private set; }
	float endsAt;

	public void Play()
	{
		Playing = true;
		endsAt = Time.time + 1f;
	}

	void Update()
	{
		if (!Playing || Time.time < endsAt - 1e-4f)
			return;
		Playing = false;
		if (AnimationCompleted != null)
			AnimationCompleted(this, new tk2dSpriteAnimationClip());
	}
}
