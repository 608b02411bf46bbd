/*
 * A slot that takes the first dragged object sharing its tag: it snaps the object here, reparents
 * it under "Scene1", plays stars and a sound, and adds one to GameManager.Instance.counterscene.
 */
using UnityEngine;

public class palcecollision1 : MonoBehaviour {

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
		if(other.gameObject.tag == this.gameObject.tag && onetime)
		{
			onetime = false;
			other.gameObject.transform.position = this.gameObject.transform.position;
			other.gameObject.transform.parent = GameObject.Find ("Scene1").transform;
			Destroy(other.gameObject.GetComponent<Drag>());
			// Removing this slot's own collider, together with onetime, keeps it from taking a
			// second object.
			Destroy(this.gameObject.GetComponent<BoxCollider>());
			GameObject.Find("stars").transform.position = this.gameObject.transform.position;
			GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.counterscene++;
			GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("CompleteSound").GetComponent<AudioSource>().Play();
		}
	}
}
