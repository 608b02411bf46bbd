/*
 * Accepts coins dropped onto this spot, reading the names "50", "20", "5", "2" and "1" as their
 * values. Each value is added to GameManager.Instance.amountcollect only while the sum stays
 * within totalamount. An accepted coin loses Drag and its collider, snaps to this spot and is
 * drawn at sorting order 30.
 */
using UnityEngine;

public class palcecollision : MonoBehaviour {

	// Use this for initialization
	public bool onetime;
	void Start () {
		onetime = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		// The arrow is hidden on any entry, whether or not the object is a coin and whether or not
		// it is accepted.
		GameObject.Find("arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		if(other.gameObject.name == "50" )
		{
			// With totalamount 75 and amountcollect 50, a "50" coin would make 100 and is refused,
			// while a "20" coin makes 70 and is taken. A refused coin keeps Drag and its collider,
			// so it can still be dragged away.
			if(GameManager.Instance.amountcollect + 50 <= GameManager.Instance.totalamount)
			{
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				GameManager.Instance.amountcollect += 50;
				other.gameObject.transform.position = this.gameObject.transform.position;
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 30;
			}
		}
		else if(other.gameObject.name == "20" )
		{
			if(GameManager.Instance.amountcollect + 20 <= GameManager.Instance.totalamount)
			{
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				GameManager.Instance.amountcollect += 20;
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 30;
				other.gameObject.transform.position = this.gameObject.transform.position;
			}
		}
		else if(other.gameObject.name == "5" )
		{
			if(GameManager.Instance.amountcollect + 5 <= GameManager.Instance.totalamount)
			{
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				GameManager.Instance.amountcollect += 5;
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 30;
				other.gameObject.transform.position = this.gameObject.transform.position;
			}
		}
		else if(other.gameObject.name == "2" )
		{
			if(GameManager.Instance.amountcollect + 2 <= GameManager.Instance.totalamount)
			{
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				GameManager.Instance.amountcollect += 2;
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 30;
				other.gameObject.transform.position = this.gameObject.transform.position;
			}
		}
		else if(other.gameObject.name == "1" )
		{
			if(GameManager.Instance.amountcollect + 1 <= GameManager.Instance.totalamount)
			{
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				GameManager.Instance.amountcollect += 1;
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 30;
				other.gameObject.transform.position = this.gameObject.transform.position;
			}
		}
	}
}
