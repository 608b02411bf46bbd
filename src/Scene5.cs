/*
 * Runs a four-step pouring sequence. Each churirotate(num) call tilts pot num and slides its
 * vegetable and knife out. When the vegetable arrives, an after method drops it into the scene,
 * sends that pot and knife off to the left, and brings the next pot and knife in. The arriving pot
 * calls ind, which shows indication1 as the cue for the next tap. The chain only works for num 1
 * to 4 in order, since each after method is what brings the next pot into place; the last step
 * moves corn instead and calls end.
 */
using UnityEngine;

public class Scene5 : MonoBehaviour {
public GameObject chamahc;
/// <summary>
/// Hidden at start and after every tap, and shown again by ind once the next pot has reached its
/// place.
/// </summary>
public GameObject indication1;
	
    void Start () {
	//indication moving
iTween.MoveTo(GameObject.Find("indication"),iTween.Hash("x",0.6256635f,"y",1.199599f,"islocal",true,"easeType",iTween.EaseType.linear,"time",1,"LoopType",iTween.LoopType.loop));
indication1.SetActive(false);
	// Runs once as the scene opens, so the switch turns and the fire plays before any pot is
	// tapped.
	btnrotate();
    }
    
    
    void Update () {
	
    }
    public void btnrotate(){
	iTween.RotateTo(GameObject.Find("switch"),iTween.Hash("z",90,"easeType",iTween.EaseType.easeOutSine,"time",.5f));
	GameObject.Find("fire").GetComponent<tk2dSpriteAnimator>().Play();
    }
    public void churirotate(int num){
	// The "churi" button is disabled in every branch, whatever num is, and the cue stays hidden
	// until the next pot arrives.
	GameObject.Find("churi").GetComponent<tk2dButton>().enabled=false;
	indication1.SetActive(false);
	if(num==1){
	iTween.RotateTo(GameObject.Find("pot1"),iTween.Hash("z",-22,"easeType",iTween.EaseType.linear,"time",.5f));
	// With islocal the vegetable moves in its parent's space. The oncomplete name picks the after
	// method for this pot, so after, after1, after2 and after3 match num 1 to 4.
	iTween.MoveTo(GameObject.Find("tomato"),iTween.Hash("x",2.31f, "y",0.008544564f,"islocal",true,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","after","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi"),iTween.Hash("x",-.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	}
	else if(num==2){
	iTween.RotateTo(GameObject.Find("pot2"),iTween.Hash("z",-22,"easeType",iTween.EaseType.linear,"time",.5f));
	iTween.MoveTo(GameObject.Find("carrot"),iTween.Hash("x",2.31f, "y",0.008544564f,"islocal",true,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","after1","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi2"),iTween.Hash("x",-.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	}
	else if(num==3){
	iTween.RotateTo(GameObject.Find("pot3"),iTween.Hash("z",-22,"easeType",iTween.EaseType.linear,"time",.5f));
	iTween.MoveTo(GameObject.Find("potato"),iTween.Hash("x",2.31f, "y",0.008544564f,"islocal",true,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","after2","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi3"),iTween.Hash("x",-.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	}
	else if(num==4){
	iTween.RotateTo(GameObject.Find("pot4"),iTween.Hash("z",-22,"easeType",iTween.EaseType.linear,"time",.5f));
	iTween.MoveTo(GameObject.Find("thom"),iTween.Hash("x",2.31f, "y",0.008544564f,"islocal",true,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","after3","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi4"),iTween.Hash("x",-.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	}
    }
    void after(){
     iTween.RotateTo(GameObject.Find("tomato"),iTween.Hash("z",0,"easeType",iTween.EaseType.linear,"time",.5f));
	// The vegetable is reparented to the Scene5 object before its pot leaves, so it stays in place
	// instead of being carried off to x -22 with the pot.
	GameObject.Find("tomato").transform.parent=GameObject.Find("Scene5").transform;
     iTween.MoveTo(GameObject.Find("pot1"),iTween.Hash("x",-22f,"easeType",iTween.EaseType.linear,"time",.5f));
	 iTween.MoveTo(GameObject.Find("churi"),iTween.Hash("x",-10.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	 // Of the moves here, only the incoming pot carries a callback, so ind shows the cue only once
	 // pot2 has reached x -0.84.
	 iTween.MoveTo(GameObject.Find("pot2"),iTween.Hash("x",-.84f,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","ind","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi2"),iTween.Hash("x",-2.79, "y",1.38f,"easeType",iTween.EaseType.linear,"time",1));
    }
    void after1(){
	 iTween.RotateTo(GameObject.Find("carrot"),iTween.Hash("z",0,"easeType",iTween.EaseType.linear,"time",.5f));
	GameObject.Find("carrot").transform.parent=GameObject.Find("Scene5").transform;
	 iTween.MoveTo(GameObject.Find("pot2"),iTween.Hash("x",-22f,"easeType",iTween.EaseType.linear,"time",.5f));
	 iTween.MoveTo(GameObject.Find("churi2"),iTween.Hash("x",-10.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	 iTween.MoveTo(GameObject.Find("pot3"),iTween.Hash("x",-.84f,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","ind","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi3"),iTween.Hash("x",-2.79, "y",1.38f,"easeType",iTween.EaseType.linear,"time",1));
    }
    void after2(){
     iTween.RotateTo(GameObject.Find("potato"),iTween.Hash("z",0,"easeType",iTween.EaseType.linear,"time",.5f));
	GameObject.Find("potato").transform.parent=GameObject.Find("Scene5").transform;
	 iTween.MoveTo(GameObject.Find("pot3"),iTween.Hash("x",-22f,"easeType",iTween.EaseType.linear,"time",.5f));
	 iTween.MoveTo(GameObject.Find("churi3"),iTween.Hash("x",-10.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	 iTween.MoveTo(GameObject.Find("pot4"),iTween.Hash("x",-.84f,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","ind","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("churi4"),iTween.Hash("x",-2.79, "y",1.38f,"easeType",iTween.EaseType.linear,"time",1));
    }
    void after3(){
	 iTween.RotateTo(GameObject.Find("thom"),iTween.Hash("z",0,"easeType",iTween.EaseType.linear,"time",.5f));
	GameObject.Find("thom").transform.parent=GameObject.Find("Scene5").transform;
	 iTween.MoveTo(GameObject.Find("pot4"),iTween.Hash("x",-22f,"easeType",iTween.EaseType.linear,"time",.5f));
	 iTween.MoveTo(GameObject.Find("churi4"),iTween.Hash("x",-10.5137525, "y",0.3601342,"easeType",iTween.EaseType.linear,"time",1));
	 // After the fourth pot there is no next pot to bring in. Corn moves to its spot instead, and
	 // its arrival calls end.
	 iTween.MoveTo(GameObject.Find("corn"),iTween.Hash("x",-2.67853f,"y", -1.172354f,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","end","oncompletetarget",gameObject));
    }
    public void end(){
	// Alpha 1 makes the looping indication fully visible again.
	GameObject.Find("indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	
    }
    public void ind(){
	indication1.SetActive(true);
    }
    public void forwardnext(){
	// Loads the scene at the next build index.
	Application.LoadLevel(Application.loadedLevel+1);
    }
}
