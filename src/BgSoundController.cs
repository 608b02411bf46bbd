/*
 * Keeps a single instance alive across scene loads; any later duplicate destroys its own game
 * object instead.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
	
	private static BgSoundController instance=null;
	
	public static BgSoundController Instance
	{
		get
		{ 
			return instance;
		}
	}
		
	void Awake ()
	{
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			// Return so the duplicate never replaces the stored instance.
			return;	
		}
		instance=this;
		
		DontDestroyOnLoad(this.gameObject);
	}
	
}       
