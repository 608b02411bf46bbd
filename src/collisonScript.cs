/*
 * Catches items tagged "obj" that are dropped onto this basket and locks each one into it with a
 * spin-and-drop animation, then tips the basket briefly. It also marks the matching target by
 * moving its "Nt" object and a shared "stars" particle burst onto the numbered object "N".
 * Retagging the item to "none" is what keeps a second trigger entry from handling it again.
 */
using UnityEngine;
using System.Collections;

public class collisonScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "obj")
		{
			// Zero alpha hides the arrow while leaving its sprite in place.
			GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			// The item is parented first so that it follows the basket when change tips it.
			other.gameObject.transform.parent = this.gameObject.transform;
			other.gameObject.transform.position = new Vector2(this.gameObject.transform.position.x,this.gameObject.transform.position.y +1.4f);
			// Without the Drag component the item can no longer be picked up again.
			Destroy(other.gameObject.GetComponent<Drag>());
			iTween.RotateTo(other.gameObject,iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",0.5f));
			other.gameObject.tag = "none";
			// The item drops from 1.4 above the basket's centre to 0.3 below it, a fall of 1.7
			// units over one second.
			iTween.MoveTo(other.gameObject,iTween.Hash("y",this.gameObject.transform.position.y - 0.3,"easeType",iTween.EaseType.easeInBounce,"time",1f));
			StartCoroutine(change(this.gameObject));
			
			// The branches are tested in order, so a name holding several digits, such as "12",
			// takes the first matching branch, here "1". A name with none of the digits 1 to 4
			// gets only the basket animation.
			if(other.gameObject.name.Contains("1"))
			{
				GameObject.Find("1t").transform.position = GameObject.Find("1").transform.position;
				GameObject.Find("stars").transform.position = GameObject.Find("1").transform.position;
				GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
				iTween.RotateTo(GameObject.Find("1t"),iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",0.5f));
			}
			else if(other.gameObject.name.Contains("2"))
				{
					GameObject.Find("2t").transform.position = GameObject.Find("2").transform.position;
					iTween.RotateTo(GameObject.Find("2t"),iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",0.5f));
					GameObject.Find("stars").transform.position = GameObject.Find("2").transform.position;
					GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
				}
				else if(other.gameObject.name.Contains("3"))
					{
						GameObject.Find("3t").transform.position = GameObject.Find("3").transform.position;
						iTween.RotateTo(GameObject.Find("3t"),iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",0.5f));
						GameObject.Find("stars").transform.position = GameObject.Find("3").transform.position;
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
					}
				else if(other.gameObject.name.Contains("4"))
				{
						GameObject.Find("4t").transform.position = GameObject.Find("4").transform.position;
						iTween.RotateTo(GameObject.Find("4t"),iTween.Hash("z",1080,"easeType",iTween.EaseType.easeOutSine,"time",0.5f));
						GameObject.Find("stars").transform.position = GameObject.Find("4").transform.position;
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
				}
		}
	}
	
	/// <summary>
	/// Tips the basket that took the item over for one second, then rights it.
	/// </summary>
	IEnumerator change(GameObject game)
	{
		// While tipped, the basket uses sorting order 5 and is drawn above neighbours at lower
		// orders; it goes back to order 1 when it rights after one second.
		iTween.RotateTo(game,iTween.Hash("z",90,"easeType",iTween.EaseType.easeOutSine,"time",0.1f));
		game.GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("CompleteSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(game,iTween.Hash("z",0,"easeType",iTween.EaseType.easeOutSine,"time",0.1f));
		game.GetComponent<tk2dSprite>().SortingOrder = 1;
	}
}
