/*
 * Lets the player move the pot left to pour soup. Update checks the pot's x each frame. The first
 * time x drops below -1.616919, it snaps the pot into its pouring pose, removes Drag, plays the
 * pot animation and grows the soup. When that animation ends, complete hides the pot, shows the
 * forward button, and plays the stars and end sound.
 */
using UnityEngine;

public class Scene6 : MonoBehaviour {
/// <summary>
/// Limits the pour step to the first frame the threshold is crossed.
/// </summary>
public bool once;
public GameObject forward;
	
    void Start () {
once=true;
iTween.MoveTo(GameObject.Find("indication"),iTween.Hash("x",-2.469921f,"y",0.7272388f,"islocal",true,"easeType",iTween.EaseType.linear,"time",1,"LoopType",iTween.LoopType.loop));
		forward.SetActive(false);
    }
    
    void Update () {
if((GameObject.Find("potanim").transform.position.x<-1.616919)&once){
once=false;
GameObject.Find("indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
GameObject.Find("potanim").transform.position=new Vector2(-1.756368f,1.000157f);
GameObject.Find("potanim").transform.eulerAngles=new Vector3(0,0,0);
// Drag is destroyed here so it no longer acts on the pot once it has been snapped.
Destroy(GameObject.Find("potanim").GetComponent<Drag>());
GameObject.Find("potanim").GetComponent<tk2dSpriteAnimator>().Play();
// Assigning with = replaces any earlier handler, so complete is the only one called when this clip
// ends.
GameObject.Find("potanim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=complete;
iTween.ScaleTo(GameObject.Find("soup"),iTween.Hash("x",1,"y",1,"easeType",iTween.EaseType.linear));
	}
    }
void complete (tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2){
GameObject.Find("potanim").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
forward.SetActive(true);
GameObject.Find("stars (1)").GetComponent<ParticleSystem>().Play();
GameObject.Find("stars (2)").GetComponent<ParticleSystem>().Play();
GameObject.Find("stars (3)").GetComponent<ParticleSystem>().Play();
GameObject.Find("stars (4)").GetComponent<ParticleSystem>().Play();
GameObject.Find("endsound").GetComponent<AudioSource>().Play();
}
public void forwardnext(){
Application.LoadLevel(Application.loadedLevel+1);
}
}
