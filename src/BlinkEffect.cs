/*
 * Makes the sprite blink by switching its alpha between fully opaque and fully transparent,
 * holding each state for a random delay of zero to one second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	float time;
	// Use this for initialization
	void Start () {
	StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator blinkEffect()
	{

		gameObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		time = Random.Range (0f,1f);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.0f);

		time = Random.Range (0f,1f);
		yield return new WaitForSeconds(time);

		// Restarting itself repeats the blink forever.
		StartCoroutine(blinkEffect());
	}
}       
