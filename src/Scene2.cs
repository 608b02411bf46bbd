/*
 * Each frame it shows the total and collected counts from GameManager; the first time they match,
 * it reveals the forward object and plays star particles and a sound, and next moves on a level.
 */
using UnityEngine;

public class Scene2 : MonoBehaviour {

	public static int amountcollect;
    public GameObject pos50;
    public GameObject pos20;
    public GameObject forward;
    public GameObject pos5;
    public GameObject pos2;
    public GameObject pos1;
    /// <summary>
    /// Set in Start and cleared on the first match, so the reward plays only once per scene load.
    /// </summary>
    public bool once2;

	// Use this for initialization
	void Start () {
        once2 = true;
        GameManager.Instance.amountcollect = 0;
        forward.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {

        GameObject.Find("TextMesh (1)").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.totalamount;
        GameObject.Find("TextMesh (2)").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.amountcollect;
        // If totalamount is 0, this is true on the first frame, because Start has already reset
        // the collected count to 0.
        if (GameManager.Instance.amountcollect == GameManager.Instance.totalamount && once2 == true)
        {
            once2 = false;
            forward.SetActive(true);
            GameObject.Find("stars (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("stars (3)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("stars (4)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("endsound").GetComponent<AudioSource>().Play();

        }

    }

    public void next()
    {
        // Loads the scene whose build index is one above the current scene's.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
