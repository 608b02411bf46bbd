/*
 * Main menu: starts the background music if it is not already playing. On Escape it slides
 * "exitdialog" in to x 0 and hides the play button; nobtn slides the dialog back out to x 10 and
 * restores the button, and yesbtn quits.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	// Use this for initialization
	 public GameObject playbtn;
	void Start () {

		if(!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying)
			GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			iTween.MoveTo(GameObject.Find("exitdialog"),iTween.Hash("x",0f,"easeType",iTween.EaseType.linear));	
			playbtn.SetActive(false);
			// b_ExitDialogEnable tracks whether the dialog is shown.
			GameManager.Instance.b_ExitDialogEnable = true;
		}
	}
	void play()
	{
		Application.LoadLevel(1);	
	}
	void rateus()
	{
		TsAdsManager.RateUs();
	}
	void morefun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Smile+Stones+Studio");
	}
	void yesbtn()
	{
		Application.Quit();
	}
	void nobtn()
	{
		iTween.MoveTo(GameObject.Find("exitdialog"),iTween.Hash("x",10f,"easeType",iTween.EaseType.linear));
		playbtn.SetActive(true);
		GameManager.Instance.b_ExitDialogEnable = false;
	}
}
