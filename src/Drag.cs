using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Mouse down, drag and up events fire only on objects with a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 pos;
	public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private void Start()
    {
        // The spring-back target is stored in local space, matching the "islocal" MoveTo on
        // release.
        this.pos = transform.localPosition;
    }

    private void OnMouseDown()
    {
       // The offset keeps the point where the item was grabbed, so it does not jump to the cursor.
       this.offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));

     
       // For "fruit" objects this needs "arrow2" and "fruit<tag>shade" in the scene; Find returns
       // null otherwise and the access throws. The arrow sits 0.3 above the shade.
       if(gameObject.transform.name.Contains("fruit") && GameManager.Instance.isgamecheck == true)
        {
            GameObject.Find("arrow2").transform.position = new Vector2(GameObject.Find("fruit" + gameObject.tag + "shade").transform.position.x,GameObject.Find("fruit" + gameObject.tag + "shade").transform.position.y + 0.3f);
            GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }

      if (this.ActionDownEvent != null)
     {
            this.ActionDownEvent();
     }

        // loadedLevel is the build index; the tag "9" object is made opaque on grab and faded 0.5
        // s after release.
        if(Application.loadedLevel == 1 && gameObject.tag == "9")           // condition for game 2 villan 
        {
            gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }

        if (Application.loadedLevel == 3)
            { 
                GameObject.Find("arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
    }

    private void OnMouseDrag()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z)) + this.offset;
        gameObject.transform.position= new Vector3(point.x, point.y, -1f);//-1f for camera visibility all other objects are at zero in 3D world positions

        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }

   private void OnMouseUp()
{
        Cursor.visible = true;


        // In level 1 other items spin to 1080° and tween back to pos in 0.5 s; tag "9" does the
        // same with a different ease, then fades.
        if (Application.loadedLevel == 1 && gameObject.tag != "9")               // condition added for game 2 so that if villan is droped back into bank then no lift action        
         {
            iTween.RotateTo(gameObject, iTween.Hash("z", 1080, "easeType", iTween.EaseType.easeOutSine, "time", 0.5f));
            iTween.MoveTo(gameObject, iTween.Hash("position", this.pos, "easeType", iTween.EaseType.easeInCirc, "time", 0.5f, "islocal", true));
        }

        if (Application.loadedLevel == 1 && gameObject.tag == "9")                  // condition added for game 2 so that if villan is droped back into bank then lift action
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", 1080, "easeType", iTween.EaseType.easeOutSine, "time", 0.5f));
            iTween.MoveTo(gameObject, iTween.Hash("position", this.pos, "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "islocal", true));
                                                                                                                                                             // this function will no be called if this gameobject is collected by character
            StartCoroutine(end(gameObject));
        }
        // Level 3 snaps back at once, with no tween, and hides arrow4.
        if (Application.loadedLevel == 3)           //condition for game 4 so that if fruit drops back it goes back to position and arrow dosent show 
           {
                 gameObject.transform.localPosition = this.pos;
                 GameObject.Find("arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

            }
        if (gameObject.transform.name.Contains("fruit") && GameManager.Instance.isgamecheck == true)       // its for receptive fruit arrow condition
        {
                GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }


        // Subscribers run after the return tweens have started, so they can override them.
        if (this.ActionUpEvent != null)
    {
        this.ActionUpEvent();
    }
}


    /// <summary>
    /// The 0.5 s wait matches the return tween, so the item hides only once it is back.
    /// </summary>
    IEnumerator end(GameObject gameobject)
      {
        yield return new WaitForSeconds(0.5f);
        gameobject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
       
      }
}
