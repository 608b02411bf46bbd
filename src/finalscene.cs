using UnityEngine;

public class finalscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows an ad as soon as the end scene opens.
		TsAdsManager.ShowUnityAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void retry()
	{
		// Scene 1 is the first game scene and scene 0 the menu, per build order.
		Application.LoadLevel(1);
	}
	
	public void home()
	{
		Application.LoadLevel(0);
	}
	public void rateus()
	{
		TsAdsManager.RateUs();
	}
}
