/*
 * Counts items tagged "9" that are dropped into this container, parks each one inside it and
 * records its name in GameManager.Instance.array. Once ten items have landed, it sets
 * GameManager.Instance.nextbutton a single time.
 */
using UnityEngine;
using System.Collections;

public class collisonScript1 : MonoBehaviour {
	
	/// <summary>
	/// The counter is static, so every instance shares it; Start sets it back to 0 on each scene
	/// load.
	/// </summary>
	public static int counter = 0;
	public bool once;
// Use this for initialization
	void Start () {
		counter = 0;
		once = true;
		GameManager.Instance.isgamecheck = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(counter >= 10  && once)
		{
			once = false;
			GameManager.Instance.nextbutton = true;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "9")
		{
			counter++;
			GameManager.Instance.counter = counter;
			iTween.RotateTo(other.gameObject,iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",0.5f));
			Destroy(other.gameObject.GetComponent<Drag>());
			// counter is raised before the write, so the first item is stored at index 1 and the
			// tenth at index 10.
			GameManager.Instance.array[counter] = other.gameObject.name;
			other.gameObject.transform.parent = this.gameObject.transform;
			other.gameObject.transform.localPosition = new Vector2(other.gameObject.transform.localPosition.x,-0.2858315f);
			Debug.Log("" + GameManager.Instance.array[counter]);
		}
	}
	IEnumerator change(GameObject game)
	{
		iTween.RotateTo(GameObject.Find("basket (2)"),iTween.Hash("z",90,"easeType",iTween.EaseType.easeOutSine,"time",0.1f));
		game.GetComponent<tk2dSprite>().SortingOrder = 5;
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("basket (2)"),iTween.Hash("z",0,"easeType",iTween.EaseType.easeOutSine,"time",0.1f));
		game.GetComponent<tk2dSprite>().SortingOrder = 1;
	}
}
