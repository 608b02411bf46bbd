using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
		// Loads an ad early so one is ready when back is pressed.
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// The plugin gets first call on back; the app quits only if it reports not handling
			// the press.
			if(!StartApp.StartAppWrapper.onBackPressed(this.gameObject.name))
				exit();
		}
	}
	
	void exit()
	{
		Application.Quit();
	}
}
