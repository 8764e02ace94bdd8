/*
 * Moves this sprite 6 world units upward for each up-swipe reported by the assigned Swipe
 * component, easing toward the target at 10 units per second; other gestures are only logged.
 */
using UnityEngine;

public class SwipeTest : MonoBehaviour {

	public Swipe swipeControls;

	private Transform player;
	private Vector3 desiredPosition;

	void Start(){
		player = gameObject.transform;
		player.GetComponent<SpriteRenderer> ().sortingOrder = 15;
		desiredPosition = player.transform.position;
	}

	// Update is called once per frame
	void Update () {


		if (swipeControls.SwipeLeft) {
			Debug.Log ("Left");
		}

		if (swipeControls.SwipeRight) {
			Debug.Log ("Right");

		}
		if (swipeControls.SwipeUp) {
			// Targets stack, so two quick swipes set a goal 12 units above the start.
			desiredPosition+= new Vector3 (0f, 6f, 0f);
		}

		if (swipeControls.SwipeDown) {
			Debug.Log ("Down");

		}

		player.transform.position = Vector3.MoveTowards (player.transform.position, desiredPosition, 10*Time.deltaTime);


		if (swipeControls.Tap) {
			Debug.Log ("Tap!");
		}

	}




}
