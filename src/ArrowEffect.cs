using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Scales x back and forth between its size and 0.98 at linear speed, a faint pulse; y and
		// z stay unchanged.
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.98, "loopType", iTween.LoopType.pingPong, "speed",0.1f,"easeType",iTween.EaseType.linear)); 
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}       
