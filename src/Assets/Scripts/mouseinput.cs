/*
 * Keeps this object under the mouse pointer every frame and runs the particles system while the
 * left button is held.
 */
using UnityEngine;

public class mouseinput : MonoBehaviour{

  public float Distance = 10f;

  void Update(){
     Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
     // Distance is measured along the camera ray and is 10 units by default.
     Vector3 worldpos = ray.GetPoint(Distance);
     transform.position = worldpos;
     if (Input.GetMouseButtonDown(0)){
         GameObject.Find("particles").GetComponent<ParticleSystem>().Play();
     }
     if(Input.GetMouseButtonUp(0)){
         GameObject.Find("particles").GetComponent<ParticleSystem>().Stop();
     }
  }
}
