/*
 * Rotates the object on a named axis after a half-second delay, then removes this component, and
 * uses a static flag to report whether a rotation is still running.
 */
using UnityEngine;
using System.Collections;    

public class SlideEffect : MonoBehaviour 
{

	float angle;
	float time;
	float speed;
	string axis;
	/// <summary>
	/// Shared by every instance: it is cleared when a slide starts and set again by rotateDone.
	/// </summary>
	public static bool isSlideEffectDone=true;
	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle=angle;
		this.time=time;
		this.axis=axis;
		 this.speed=speed;
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	IEnumerator slideEffect(float angle, float time, float speed, string axis)  
	{
		
		isSlideEffectDone=false;
		yield return new WaitForSeconds (0.5f);
		
		// onComplete calls rotateDone on this game object when the tween ends, which sets the
		// shared flag back to true.
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,
		                                       "time",time,"speed",speed,
		                                       "onComplete","rotateDone",
		                                       "onCompleteTarget",gameObject));
		
		yield return new WaitForSeconds(time);
		// Removal waits for the given time, not for rotateDone.
		Destroy(gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone()
	
	{
		isSlideEffectDone=true;
	}
	~SlideEffect()
	{
		angle=0;
		speed=0;
		time=0;
		axis=null;
		
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
	}       
