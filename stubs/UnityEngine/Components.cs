// Stand-in for the Unity engine: the built-in components that the scripts use; they keep state and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 offset;
			offsets.TryGetValue(name, out offset);
			return offset;
		}

		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		// How many times Play was called.
		public int plays;

		public void Play()
		{
			isPlaying = true;
			plays++;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	// Screen units are world units.
	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}

// Scene3 names this namespace and uses nothing in it.
namespace UnityEngine.UI { }
