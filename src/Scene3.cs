/*
 * Runs a tap-driven scene as a chain of steps. Five taps on object "1" slide it away and bring in
 * "2"; five taps on another object slide it away and call comp. Each churi tap then animates
 * object "1"+counter and moves churi, until objects "11" to "13" are done. After that, "14" is
 * handled by the second tool churi2obj, and the scene ends with particle stars and a forward
 * button. Steps are linked through iTween oncomplete callbacks, which call methods on this
 * component by their string names, and tk2d AnimationCompleted handlers. The once and press1 flags
 * and counter decide which taps take effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene3 : MonoBehaviour {

    /// <summary>
    /// Picks which object "1"+counter the churi tap acts on; nextfruite raises it after each one.
    /// </summary>
    public int counter = 1;
    /// <summary>
    /// While true, press counts taps; comp clears it for good.
    /// </summary>
    public bool once;
    /// <summary>
    /// Gate for churi so a new tap is ignored until press1true re-arms it.
    /// </summary>
    public bool press1;
    public GameObject churi1obj;
    public GameObject churi2obj;

    int tapcount;

    public GameObject forward;
    public GameObject indication;
    public GameObject indication1;
    public GameObject hand;
	// Use this for initialization
	void Start ()
    {
        once = true;
        press1 = true;
        forward.SetActive(false);
        indication1.SetActive(false);
        hand.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void press(int num)
    {
        indication.SetActive(false);
        hand.SetActive(true);
        hand.GetComponent<tk2dSpriteAnimator>().Play();
        // Plain assignment replaces any earlier handler, so repeated taps never stack hidehand
        // calls.
        hand.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = hidehand;
        if(once){
        // tapcount is shared by every tapped object, not kept per object; it is reset to 0 on the
        // fifth tap, so each slide-away takes five taps.
        tapcount++;

        // The sprite name is num followed by tapcount, e.g. num 1 on its third tap shows sprite
        // "13"; the tapped object must be named by num alone.
        GameObject.Find("" + num).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("" + num).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(""+num + tapcount));

        if(tapcount == 5){
        if (num == 1)
        {
            // For object 1, both moves run together, and indicationtrue fires only when "2"
            // arrives.
            iTween.MoveTo(GameObject.Find("" + num), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutExpo, "time", 1f));
            iTween.MoveTo(GameObject.Find("2"), iTween.Hash("x", -1.64, "easeType", iTween.EaseType.easeInOutExpo, "time", 1f, "oncomplete", "indicationtrue", "oncompletetarget", gameObject));
        }
        else
        {
            // oncomplete names are looked up by string, so renaming comp, move, next and the like
            // breaks the chain silently.
            iTween.MoveTo(GameObject.Find("" + num), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutExpo, "time", 1f, "oncomplete", "comp", "oncompletetarget", gameObject));
        }
        tapcount = 0;
        }
        }
    }

    public void comp()
    {
        // Clearing once stops taps from advancing frames, though press still shows the hand.
        once = false;
        iTween.MoveTo(GameObject.Find("2"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutExpo, "time", 1f));
        iTween.MoveTo(GameObject.Find("11"), iTween.Hash("x", -1.22f, "y", -1.27f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("x", -1.56f, "y", -0.17f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "indicationtrue", "oncompletetarget", gameObject));
    }

    public void churi()
    {
        indication.SetActive(false);
        if (press1)
        {
            press1 = false;
            // With counter 1 this plays "11"; its animation end calls complete.
            GameObject.Find("1" + counter).GetComponent<tk2dSpriteAnimator>().Play();
            GameObject.Find("1" + counter).GetComponent<tk2dSpriteAnimator>().AnimationCompleted = complete;

            // Starts a bobbing loop: down here, move shifts left, move1 lifts to y -0.17, move3
            // drops again, then move repeats.
            iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("y", -1.23f, "easeType", iTween.EaseType.easeInOutSine, "time", .09f, "oncomplete", "move", "oncompletetarget", gameObject));
        }
    }

    public void move3()
    {
        iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("y", -1.23f, "easeType", iTween.EaseType.easeInOutSine, "time", .09f, "oncomplete", "move", "oncompletetarget", gameObject));
    }

    public void move()
    {
        // The target x is read from the current position, so each cycle drifts churi another 0.09
        // left.
        iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("x", GameObject.Find("churi").transform.position.x - .09f, "easeType", iTween.EaseType.easeInOutSine, "time", .09f, "oncomplete", "move1", "oncompletetarget", gameObject));
    }

    public void move1()
    {
        iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("y", -0.17f, "easeType", iTween.EaseType.easeInOutSine, "time", .09f, "oncomplete", "move3", "oncompletetarget", gameObject));
    }

    void complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        iTween.MoveTo(GameObject.Find("1" + counter), iTween.Hash("x", 1.64f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f));
        // Snaps churi to a fixed tilt and start point before it slides right, whatever the bobbing
        // left it at.
        GameObject.Find("churi").transform.eulerAngles = new Vector3(0, 0, 29.74f);
        GameObject.Find("churi").transform.position = new Vector3(-1.56f, -1.21f, 0);
        iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("x", -0.17f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "next", "oncompletetarget", gameObject));
    }

    public void next()
    {
        GameObject.Find("churi").transform.eulerAngles = new Vector3(0, 0, 0);
        iTween.MoveTo(GameObject.Find("churi"), iTween.Hash("x", -1.56f, "y", -0.17f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "nextfruite", "oncompletetarget", gameObject));
    }

    public void nextfruite()
    {
        // Values 2 and 3 bring the next object in and re-arm press1; 4 brings "14" and switches
        // tools; higher values do nothing.
        counter++;
        if (counter == 2)
        {
            iTween.MoveTo(GameObject.Find("1" + counter), iTween.Hash("x", -1.22f, "y", -1.27f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "press1true", "oncompletetarget", gameObject));
        }
        else if (counter == 3)
        {
            iTween.MoveTo(GameObject.Find("1" + counter), iTween.Hash("x", -2.172011f, "y", -1.43f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "press1true", "oncompletetarget", gameObject));
        }
        else if (counter == 4)
        {
            iTween.MoveTo(GameObject.Find("14"), iTween.Hash("x", -2.172011f, "y", -1.3f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "churi2", "oncompletetarget", gameObject));
        }
    }

    public void press1true()
    {
        press1 = true;
        indication.SetActive(true);
    }


    public void churi2()
    {
        indication1.SetActive(true);
        churi1obj.SetActive(false);
        churi2obj.SetActive(true);
    }

    public void churi2fun()
    {
        indication1.SetActive(false);
        // Disabling the button lets churi2fun run only once.
        churi2obj.GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("14").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("14").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = end;
        iTween.MoveTo(GameObject.Find("churi (1)"), iTween.Hash("y", -1.23f, "easeType", iTween.EaseType.easeInOutSine, "time", .09f, "oncomplete", "", "oncompletetarget", gameObject));
    }

    void end(tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2)
    {
        iTween.MoveTo(GameObject.Find("14"), iTween.Hash("x", 1.64f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f));
        // Object "14" and churi2obj move together; stars fires when churi2obj arrives.
        iTween.MoveTo(churi2obj, iTween.Hash("x", -0.17f, "easeType", iTween.EaseType.easeInOutSine, "time", 1f, "oncomplete", "stars", "oncompletetarget", gameObject));
    }
    void indicationtrue()
    {
        indication.SetActive(true);
    }

    public void stars()
    {
        // Shows the button whose handler is presumably forwardnext.
        forward.SetActive(true);
        GameObject.Find("stars (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars (3)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars (4)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("endsound").GetComponent<AudioSource>().Play();
    }

    public void forwardnext()
    {
        // Advances by build index, so scene order in the build settings decides what loads.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    void hidehand(tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2)
    {
        // Runs when the hand's tap animation ends, so it shows once per tap.
        hand.SetActive(false);
    }
}
