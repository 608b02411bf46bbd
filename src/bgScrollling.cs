using UnityEngine;

public class bgScrollling : MonoBehaviour {

	// Set this to the speed you'd like to apply to the UV mapping...
	public float speed;
	
	// Used to cache the material's original offset, so that we can restore it
	// when our example is deactivated
	private Vector2 savedOffset;
	
	// Use this for initialization
	void Start () 
	{
		// Cache the original offset...
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		// Needs scene objects "collision" and "partical1" with particle systems; sorting order 50
		// draws them above renderers with lower orders.
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Make the texture offset a function of time, modded so that the UV mapping
		// cycles within 0...1. This way the number doesn't get ridiculously big...
		float phase = Mathf.Repeat (Time.time*speed, 1.0f);
		
		Debug.Log("X1 :" + phase);
		
		// Build a new Vector2 based on the offset per second and the time for this
		// frame...
		Vector2 offset = new Vector2 (phase, 0.0f);
		
		// Set the material's offset...
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);	
	}
	
	/// <summary>
	/// sharedMaterial changes reach every renderer using this material, and in the editor the asset
	/// itself, so the saved offset is put back here.
	/// </summary>
	void OnDisable ()
	{
		// When our example is deactivated, restore the material's original offset...
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}       
