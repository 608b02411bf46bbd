/*
 * Grows this bar's x scale to 1 over a random 3 to 8 seconds. On completion, alert sets the
 * GameManager flag chosen by the first of the digits 1 to 4 found in the object's name. It then
 * shakes the parent for 3 seconds, blinks "cross", sounds the alarm unless it is already playing,
 * and reloads the current level 2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class completebar : MonoBehaviour {

	// Use this for initialization
	public float timenew;
	void Start () {
		timenew = Random.Range(3f,8f);
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",1,"easeType",iTween.EaseType.linear,"time",timenew,"oncomplete","alert","oncompletetarget",this.gameObject));
	}
	
	// Update is called once per frame
	void Update () {
			
	}
	
	IEnumerator alert()
	{
		if(this.gameObject.name.Contains("1"))
		{GameManager.Instance.one = true;}
		else if(this.gameObject.name.Contains("2"))
			{GameManager.Instance.two = true;}
		else if(this.gameObject.name.Contains("3"))
			{GameManager.Instance.three = true;}
		else if(this.gameObject.name.Contains("4"))
			{GameManager.Instance.four = true;}
		
		iTween.RotateTo(this.gameObject.transform.parent.gameObject,iTween.Hash("z",this.gameObject.transform.parent.eulerAngles.z +5f,"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"LoopType",iTween.LoopType.pingPong,"speed",100));
		yield return new WaitForSeconds(3f);
		// Stops the parent's tweens, ending the ping-pong shake started above.
		iTween.Stop(this.gameObject.transform.parent.gameObject);
		GameObject.Find("cross").AddComponent<BlinkEffect>();
		// The isPlaying check means a call made while the alarm is playing does not restart it.
		if(!GameObject.Find("AlarmSound").GetComponent<AudioSource>().isPlaying)
		GameObject.Find("AlarmSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(Application.loadedLevel);
	}
}
