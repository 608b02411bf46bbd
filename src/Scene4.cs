using UnityEngine;
using System.Collections;

/// <summary>
/// Checkout scene: each packed item slides to the scanner, a random price shows, and the child taps
/// that number and then plus to add it to the running total. Statics carry state between button
/// handlers; Start clears totalcount with totalamount for each visit.
/// </summary>
public class Scene4 : MonoBehaviour {

public bool stop;
public GameObject forward;
public GameObject arrow;
public static int counter=0;//for number of item of gamepanel
public static int counteritem;//for play particular item by serial use in nextitem() method!
 public static int calcnum;
  public static int totalcount;
 public static int randomnum;
public GameObject[] arraynum;
 public static bool rightkey;
 /// <summary>
 /// Slots are 1-based: index i holds the wrapper for GameManager.Instance.array[i], slot 0 stays
 /// empty. Holds at most 99 items.
 /// </summary>
 public GameObject[] arraygam=new GameObject[100];
 public static int addeditems;
 public static bool firsttime;
 public bool once;
    void Start () {
	// totalcount is static, so it is cleared with totalamount: each visit sums from 0.
	GameManager.Instance.totalamount=0;
	totalcount=0;
	rightkey=false;
	disablebutton();//keys open when a price shows in tbarcode(), not on a last visit's price
	forward.SetActive(false);//after end it will active 
	addeditems=0;
	firsttime=true;
	arrow.SetActive(false);
	// Starts at 1 because wrappers are stored from index 1; nextitem() advances it after each
	// move, so it always points one past the item on screen.
	counteritem=1;
	once=true;
	//set item which is in  message length for particular item
Debug.Log("name is "+GameManager.Instance.array[1]);
	// Each iteration clones the template "lifafa" and parents the named item under it, so moving
	// the clone carries the item along.
	for(int i=1;i<=GameManager.Instance.counter;i++){
 GameObject lifafa= Instantiate(GameObject.Find("lifafa"),GameObject.Find("lifafa").transform.position,Quaternion.identity) as GameObject;//packing 
GameObject.Find(""+GameManager.Instance.array[i]).transform.parent=lifafa.transform;//item packing
arraygam[i]=lifafa;//store lifafa packing in array
counter=i;//how many item in packing
	} 
nextitem();//first time play for animation
TsAdsManager.ShowChartboost();

    }
    
    
    void Update () {
// Fires once, when the number of summed items reaches the item count; once stops the stars and
// sound from replaying every frame.
if(addeditems==GameManager.Instance.counter&&once){//check for continue game
once=false;
GameObject.Find("+").GetComponent<tk2dButton>().enabled=false;//now u can't use plus
forward.SetActive(true);
//give star for last

GameObject.Find("stars (1)").GetComponent<ParticleSystem>().Play();
GameObject.Find("stars (2)").GetComponent<ParticleSystem>().Play();
GameObject.Find("stars (3)").GetComponent<ParticleSystem>().Play();
GameObject.Find("stars (4)").GetComponent<ParticleSystem>().Play();
GameObject.Find("endsound").GetComponent<AudioSource>().Play();
disablebutton();
}
    }
    public void btnpress () {
	arrow.SetActive(false);//moving arrow
	GameObject.Find("buttin").GetComponent<tk2dButton>().enabled=false;//disable button until game complete
	GameObject.Find("buttin").GetComponent<tk2dSpriteAnimator>().Play();//make button animation
	// Loops until end() stops it, which is called only after the "dane" tween finishes.
	iTween.ShakePosition(GameObject.Find("machine"), iTween.Hash("x",.02f, "y",.02f, "easeType", iTween.EaseType.linear, "time", .09f, "LoopType", iTween.LoopType.loop));
	StartCoroutine (startcorn());//below startcorn() while after one second startup() called
    }
    /// <summary>
    /// startcorn and startup call each other through iTween oncomplete, forming a loop that only
    /// end() breaks by stopping the tweens.
    /// </summary>
    IEnumerator startcorn(){
GameObject.Find ("cornsahe").transform.position=new Vector2(.77f,1.47f);
yield return new WaitForSeconds(1);
iTween.MoveTo(GameObject.Find("corn"),iTween.Hash("x",.77,"easeType",iTween.EaseType.easeOutSine,"time",1,"oncomplete","startup","oncompletetarget",gameObject));
	}
IEnumerator startup(){
yield return new WaitForSeconds(1);
GameObject.Find ("corn").transform.position=new Vector2(-6.64f,1.591845f);
GameObject.Find("Particle System").GetComponent<ParticleSystem>().Play();
iTween.MoveTo(GameObject.Find("cornsahe"),iTween.Hash("x",6.21,"easeType",iTween.EaseType.easeOutSine,"time",1,"oncomplete","startcorn","oncompletetarget",gameObject));
// This position is set right after the MoveTo above starts, so the tween then runs from here
// toward 6.21.
GameObject.Find ("cornsahe").transform.position=new Vector2(.77f,1.47f);
iTween.MoveTo(GameObject.Find("dane"),iTween.Hash("y",-.97,"easeType",iTween.EaseType.easeOutSine,"time",5,"oncomplete","end","oncompletetarget",gameObject));
	}
	void end(){
	
iTween.Stop(GameObject.Find("machine"));
iTween.Stop(GameObject.Find("cornsahe"));
iTween.Stop(GameObject.Find("corn"));
GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();

	}
	public void forwardnext(){
Application.LoadLevel(Application.loadedLevel+1);

	}
	
public void barcode(){
iTween.MoveTo(GameObject.Find("barcode"),iTween.Hash("x",-2.46,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","sbarcode","oncompletetarget",gameObject));
//barcode move
}
public void sbarcode(){
iTween.MoveTo(GameObject.Find("barcode"),iTween.Hash("x",-2.86,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","tbarcode","oncompletetarget",gameObject));
}
public void tbarcode(){
iTween.MoveTo(GameObject.Find("barcode"),iTween.Hash("x",-.4193599,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","","oncompletetarget",gameObject));
// Range(int,int) excludes the upper bound, so the price is 1 to 9.
randomnum=Random.Range(1,10);
// The hint arrow is shown on the matching number key only for the first item.
if(firsttime){
arrow.SetActive(true);
arrow.transform.position=new Vector2(GameObject.Find(""+randomnum).transform.position.x,GameObject.Find(""+randomnum).transform.position.y+.5f);
firsttime=false;
} 
	GameObject.Find("TextMesh").GetComponent<tk2dTextMesh>().text=""+randomnum;
	buttonenable();
}
public void gone(){
// counteritem is already one past the current item, so counteritem-1 is the one on the scanner;
// finishing its exit slide brings in the next.
iTween.MoveTo(arraygam[counteritem-1],iTween.Hash("x",12.83f,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","nextitem","oncompletetarget",gameObject));
}
public void btncalc(int num){//number press 
	// Number buttons pass one more than the value they stand for, e.g. num 5 means price 4; the
	// value is num-1.
	if(randomnum==num-1)
	{
	arrow.transform.position=new Vector2(GameObject.Find("+").transform.position.x,GameObject.Find("+").transform.position.y+.5f);
	calcnum=num-1;
	GameObject.Find("TextMesh (1)").GetComponent<tk2dTextMesh>().text=""+calcnum;
	GameObject.Find("+").GetComponent<tk2dButton>().enabled=true;
	rightkey=true;
	// Keys stay locked until the next price shows, so a price is added once per item.
	disablebutton();
	}
	else{
	GameObject.Find("+").GetComponent<tk2dButton>().enabled=false;
	}
}
public void plus (){//summation
// Guard so plus only adds after a correct key press; cleared below to block repeat taps.
if(rightkey){
arrow.SetActive(false);
totalcount=totalcount+calcnum;
 GameManager.Instance.totalamount=totalcount;
GameObject.Find("TextMesh (1)").GetComponent<tk2dTextMesh>().text=""+totalcount;
rightkey=false;
addeditems++;
gone();
}
}
public void nextitem(){//first time to play animation and display item 
// Stops once every wrapper has been shown; afterwards gone() still fires but no new item moves in.
if(counteritem<=GameManager.Instance.counter){
iTween.MoveTo(arraygam[counteritem],iTween.Hash("x",-2.83f,"easeType",iTween.EaseType.linear,"time",1,"oncomplete","barcode","oncompletetarget",gameObject));
counteritem++;
}
}
public void buttonenable(){
for (int i = 0; i < arraynum.Length; i++) {
arraynum[i].GetComponent<tk2dButton>().enabled=true;
}
}
public void disablebutton(){
for (int i = 0; i < arraynum.Length; i++) {
arraynum[i].GetComponent<tk2dButton>().enabled=false;
}
}

}
