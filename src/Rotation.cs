using UnityEngine;
    
public class Rotation : MonoBehaviour {
	
	

	// Use this for initialization
	void Start () 
	{
	gameObject.transform.Rotate(new Vector3(0,0,5));
	    // -15000° at 20° per second takes 750 s, about 41.7 turns, then stops, since no loop type
	    // is set.
	    iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,                                                
	                                      "speed",20f,
	                                      "easeType",iTween.EaseType.linear));         
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}       
