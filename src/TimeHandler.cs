using UnityEngine;
    
public class TimeHandler : MonoBehaviour {

	tk2dTextMesh timer;

	/// <summary>
	/// Defaults are 0 minutes, 50 seconds and 0 milliseconds.
	/// </summary>
	public float f_Munites =0;
	public float f_Seconds =50;
	public float f_Miliseconds =0;
	
	// Use this for initialization
	void Start () 
	{
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}       
