/*
 * Runs a two-ingredient cooking step. Dropping "water" and then "corn" into the pot locks each
 * item in place and plays its animation. Each animation chains iTween and animator callbacks that
 * slide props in, start the mixing clip and spin a clock needle. The corn callback sets
 * mixingtrue, which lets Update count counter1 down; when it falls below 0.1 the ingredient
 * sprites are faded and compl, after five seconds, reveals forward with stars and a sound. onetime
 * and onetime1 each let their ingredient be handled only once.
 */
using UnityEngine;
using System.Collections;

public class collisonScript2 : MonoBehaviour {
	public bool onetime,onetime1;
	public static float counter = 0;
	public GameObject chamach;
	public bool mixingtrue;
	public float counter1;
	public GameObject indication;
	public GameObject forward;
	// Use this for initialization
	void Start () {
		onetime = true;
		onetime1 = true;
		// From scene start, the needle spins 1080 degrees every 2 seconds in a loop.
		iTween.RotateTo(GameObject.Find("niddle"),iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",2f,"LoopType",iTween.LoopType.loop));	
		forward.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(mixingtrue)
		{
			// The drop is per frame, not per second: starting from 0.11 it takes about 1112 frames
			// to pass below 0.1.
			counter1 -= 0.000009f;
			if(counter1 < 0.1)
			{
				// The alphas are written only on the frame the threshold is crossed, to a value
				// just under 0.1; clearing mixingtrue stops any further writes.
				GameObject.Find("carrot").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,counter1);
				GameObject.Find("potato").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,counter1);
				GameObject.Find("thom").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,counter1);
				GameObject.Find("thom (1)").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,counter1);
				GameObject.Find("wateronpot").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,counter1);
				GameObject.Find("tomato").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,counter1);
				mixingtrue = false;
				StartCoroutine(compl());
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "water" && onetime)
		{
			GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			Destroy(other.gameObject.GetComponent<Drag>());
			// Removing Drag and the collider pins the water in place and stops it from entering
			// this trigger again.
			Destroy(other.gameObject.GetComponent<BoxCollider>());
			other.gameObject.transform.position = new Vector2(-0.4026117f,0.9161901f);
			other.gameObject.GetComponent<tk2dSpriteAnimator>().Play();
			// When the pour animation ends, watercomp carries the sequence on.
			other.gameObject.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = watercomp;	
			iTween.MoveTo(GameObject.Find("wateronpot"),iTween.Hash("y",0.12f,"easeType",iTween.EaseType.linear,"time",2f,"oncomplete","","oncompletetarget",this.gameObject));
			onetime = false;
		}
		
		// onetime1 guards corn the same way, and leaves onetime for the water.
		if(other.gameObject.name == "corn" && onetime1)
		{
			Destroy(other.gameObject.GetComponent<Drag>());
			Destroy(other.gameObject.GetComponent<BoxCollider>());
			GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			other.gameObject.transform.position = new Vector2(-0.1330707f,0.9575214f);
			other.gameObject.GetComponent<tk2dSpriteAnimator>().Play();
			other.gameObject.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = corncomplete;	
			iTween.MoveTo(GameObject.Find("wateronpot"),iTween.Hash("y",0.12f,"easeType",iTween.EaseType.linear,"time",2f,"oncomplete","","oncompletetarget",this.gameObject));
			onetime1 = false;
		}
	}
	
	void watercomp(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("water"),iTween.Hash("y",10.12f,"easeType",iTween.EaseType.linear,"time",1f,"oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("wateronpot").GetComponent<tk2dSpriteAnimator>().Play();
		// When this move completes it calls comport, which slides pot1 and churi in; churi's
		// arrival then calls afteronce, which shows indication again.
		iTween.MoveTo(GameObject.Find("wateronpot"),iTween.Hash("y",0.12f,"easeType",iTween.EaseType.linear,"time",1f,"oncomplete","comport","oncompletetarget",this.gameObject));
	}
	public void comport()
	{
		iTween.MoveTo(GameObject.Find("pot1"),iTween.Hash("x",-0.84f,"easeType",iTween.EaseType.linear,"time",1f,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("churi"),iTween.Hash("x",-2.939655f,"easeType",iTween.EaseType.linear,"time",1f,"oncomplete","afteronce","oncompletetarget",this.gameObject));
	}
	
	
	void corncomplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		chamach.SetActive(true);
		GameObject.Find("mixing").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("mixing").GetComponent<tk2dSpriteAnimator>().Play();
		
		// The clock slides in first; on arrival, aftercolcok gives the needle a single 1080-degree
		// spin lasting 4 seconds.
		iTween.MoveTo(GameObject.Find("clock"),iTween.Hash("x",-3.3f,"easeType",iTween.EaseType.linear,"time",1f,"oncomplete","aftercolcok","oncompletetarget",this.gameObject));		
		mixingtrue = true;
	}
	
	IEnumerator compl()
	{
		yield return new WaitForSeconds(5f);
		// Hiding chamach and showing forward happen together, after the 5-second wait.
		chamach.SetActive(false);
		forward.SetActive(true);
		GameObject.Find("stars (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars (2)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars (3)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars (4)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("endsound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("clock"),iTween.Hash("x",-33.3f,"easeType",iTween.EaseType.linear,"time",1f,"oncomplete","","oncompletetarget",this.gameObject));		
		
	}
	
	public void afteronce()
	{
		indication.SetActive(true);
	}
	public void aftercolcok()
	{
		iTween.RotateTo(GameObject.Find("niddle"),iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",4f));
	}
	
}
