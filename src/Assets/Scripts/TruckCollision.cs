/*
 * When an object named "truck" enters this trigger, the Slider shrinks to zero scale and
 * TruckStart's truckMoveAway() is called.
 */
using UnityEngine;

public class TruckCollision : MonoBehaviour {
    
    


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.transform.name == "truck")
        {
            GameObject.Find("Slider").GetComponent<RectTransform>().localScale = Vector3.zero;
            GameObject.Find("TruckStart").GetComponent<TruckStartScript>().truckMoveAway();
        }
        
    }
}
