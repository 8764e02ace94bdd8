/*
 * Plays three sprites as a looping flipbook: every 0.1 seconds, visibility passes from this
 * object's SpriteRenderer to child 0, then to child 1, then back.
 */
using UnityEngine;
using System.Collections;

public class railScript : MonoBehaviour {

    private Transform child1;
    private Transform child2;
	// Use this for initialization
	void Start () {
        // Needs at least two children, each with a SpriteRenderer, or GetChild throws.
        child1 = this.gameObject.transform.GetChild(0);
        child2 = this.gameObject.transform.GetChild(1);
        StartCoroutine(main());
	}

    IEnumerator main()
    {
        yield return new WaitForSeconds(0.1f);
        // Each step advances only if the previous frame is showing, so if none of the three
        // renderers is enabled, the cycle stays blank.
        if(this.gameObject.GetComponent<SpriteRenderer>().enabled)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            child1.GetComponent<SpriteRenderer>().enabled = true;
            child2.GetComponent<SpriteRenderer>().enabled = false;
        }
        yield return new WaitForSeconds(0.1f);
        if (child1.GetComponent<SpriteRenderer>().enabled)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            child1.GetComponent<SpriteRenderer>().enabled = false;
            child2.GetComponent<SpriteRenderer>().enabled = true;
        }
        yield return new WaitForSeconds(0.1f);
        if (child2.GetComponent<SpriteRenderer>().enabled)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            child1.GetComponent<SpriteRenderer>().enabled = false;
            child2.GetComponent<SpriteRenderer>().enabled = false;
        }
        // Starts a new coroutine for the next cycle, and this one then ends.
        StartCoroutine(main());
    }
	// Update is called once per frame
	void Update () {
	}
}
