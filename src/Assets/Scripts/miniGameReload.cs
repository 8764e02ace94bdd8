/*
 * When a car or the finishing line enters this trigger, all cars freeze and
 * MiniGameScript.afterCollision takes over.
 */
using UnityEngine;

public class miniGameReload : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "leftCars" || other.tag == "rightCars" || other.name == "finishingLine"){
			if(other.name == "finishingLine"){
				GameManager.Instance.isFinished = true;
			}
			// Disabling the hit collider stops it from triggering again.
			other.enabled = false;
			for(int i = 1; i < 9; i++){
				iTween.Stop(GameObject.Find("car"+i));
			}
			GameObject.Find("MiniGame").GetComponent<MiniGameScript>().afterCollision();
		}
	}
}
