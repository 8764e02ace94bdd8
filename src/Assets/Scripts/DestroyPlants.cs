/*
 * Advances a plant-removal sequence each time an object tagged "plants" enters this trigger, using
 * the shared GameManager.Instance.plantCount as the step counter. Each hit plays a praise clip
 * chosen by the count. For counts 1 to 13 it then hides indicator indN, turns off Swipe and
 * SwipeTest on plantN, and turns them on for plantN+1 along with indN+1, handing swipe control to
 * the next plant. From 14 on it turns off plant14 and calls PlantRemovingScript.next(). The count
 * is incremented last, so every lookup in one hit uses the value from before that hit.
 */
using UnityEngine;

public class DestroyPlants : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "plants")
        {
            // Praise clips repeat every six counts: count 7 plays goodJob like count 1, and 14
            // plays great like 2. A count of 0, or one above 14, matches none of them.
            if (GameManager.Instance.plantCount ==1 || GameManager.Instance.plantCount == 7 || GameManager.Instance.plantCount == 13)
            {
                GameObject.Find("goodJob").GetComponent<AudioSource>().Play();
            }
			if (GameManager.Instance.plantCount == 2 || GameManager.Instance.plantCount == 8  || GameManager.Instance.plantCount == 14)
            {
                GameObject.Find("great").GetComponent<AudioSource>().Play();
            }
			if (GameManager.Instance.plantCount == 3 || GameManager.Instance.plantCount == 9 )
            {
                GameObject.Find("veryNice").GetComponent<AudioSource>().Play();
            }
			if (GameManager.Instance.plantCount == 4 || GameManager.Instance.plantCount == 10 )
            {
                GameObject.Find("victory").GetComponent<AudioSource>().Play();
            }
			if (GameManager.Instance.plantCount == 5 || GameManager.Instance.plantCount == 11 )
            {
                GameObject.Find("yay").GetComponent<AudioSource>().Play();
            }
			if (GameManager.Instance.plantCount == 6  || GameManager.Instance.plantCount == 12 )
            {
                GameObject.Find("welldone").GetComponent<AudioSource>().Play();
            }

            // Trace for count 7: the task sound and particles play, ind7 is hidden, plant7 loses
            // Swipe and SwipeTest, and plant8 and ind8 are enabled. The count then becomes 8.
            if(GameManager.Instance.plantCount >0 && GameManager.Instance.plantCount <= 13){

                GameObject.Find("task_s").GetComponent<AudioSource>().Play();
                GameObject.Find("task_p").GetComponent<ParticleSystem>().Play();
                GameObject.Find("ind" + GameManager.Instance.plantCount).GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("plant" + GameManager.Instance.plantCount).GetComponent<Swipe>().enabled = false;
                GameObject.Find("plant" + GameManager.Instance.plantCount).GetComponent<SwipeTest>().enabled = false;

                if (GameManager.Instance.plantCount <= 13)
                {
                    GameObject.Find("plant" + (GameManager.Instance.plantCount + 1).ToString()).GetComponent<Swipe>().enabled = true;
                    GameObject.Find("plant" + (GameManager.Instance.plantCount + 1).ToString()).GetComponent<SwipeTest>().enabled = true;
                    GameObject.Find("ind" + (GameManager.Instance.plantCount + 1).ToString()).GetComponent<SpriteRenderer>().enabled = true;
                }
            }

			else if(GameManager.Instance.plantCount >= 14){
				GameObject.Find("ind" + 14).GetComponent<SpriteRenderer>().enabled = false;

				GameObject.Find("plant" + 14).GetComponent<Swipe>().enabled = false;
				GameObject.Find("plant" + 14).GetComponent<SwipeTest>().enabled = false;

				GameObject.Find("PlantRemoving").GetComponent<PlantRemovingScript>().next();
			}
			  
			// Incrementing after the branches means a first hit at count 0 only moves the count to
			// 1, with no sound and no plant change.
			GameManager.Instance.plantCount++;
			Debug.Log("plantCount: " + GameManager.Instance.plantCount);
        }


    }
}
