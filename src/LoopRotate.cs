using UnityEngine;
    
public class LoopRotate : MonoBehaviour {
	

	// Use this for initialization
	void Start () 
	{
	// A zero rotation leaves the orientation unchanged.
	gameObject.transform.Rotate(new Vector3(0,0,0));
	    // -1080° at 45° per second is three turns in 24 s, then it restarts.
	    iTween.RotateTo(gameObject,iTween.Hash("z",-1080f,
	                                      "loopType", iTween.LoopType.loop, 
	                                      "speed",45f,
	                                      "easeType",iTween.EaseType.linear));         
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}       
