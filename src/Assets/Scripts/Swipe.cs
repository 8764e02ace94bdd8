/*
 * Turns mouse drags or first-touch drags into one-frame gesture flags, which other scripts read
 * through the read-only properties. Update clears the flags each frame, records the start point on
 * a press and measures the drag from it. Once the drag passes 125 pixels it sets one direction
 * flag and calls Reset, so each press yields at most one swipe.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {

	private bool tap, swipeLeft, swipeRight, swipeUp, swipeDown, isDraging;
	private Vector2 startTouch, swipeDelta;

	public Vector2 SwipeDelta { get { return swipeDelta; } }
	public bool SwipeLeft{get{return swipeLeft;}}
	public bool SwipeRight{get{return swipeRight;}}
	public bool SwipeDown{get{return swipeDown;}}
	public bool SwipeUp{get{return swipeUp;}}
	public bool Tap{get{return tap;}}


	// Update is called once per frame
	void Update () {

		tap = swipeLeft = swipeRight = swipeUp = swipeDown = false;

		if (Input.GetMouseButtonDown (0)) {
			
			tap = true;
			isDraging = true;
			startTouch = Input.mousePosition;
		} else if (Input.GetMouseButtonUp (0)) {
			isDraging = false;
			Reset ();
		}


		if (Input.touches.Length > 0) {
			if (Input.touches [0].phase == TouchPhase.Began) {
				isDraging = true;
				tap = true;
				startTouch = Input.touches [0].position;
			} else if (Input.touches [0].phase == TouchPhase.Ended || Input.touches [0].phase == TouchPhase.Canceled) {
				isDraging = false;
				Reset ();
			}

		}

		swipeDelta = Vector2.zero;

		// Vector2.zero in startTouch means no gesture is in progress; Reset restores it.
		if (startTouch != Vector2.zero && isDraging) {
			if (Input.touches.Length > 0)
			{
				swipeDelta = Input.touches[0].position - startTouch;
			}
			else if (Input.GetMouseButton (0)) {
				swipeDelta = (Vector2)Input.mousePosition - startTouch;
			}
		}

		// Example: a delta of (150, -40) has a length of about 155, and because |x| is larger and
		// positive it sets swipeRight. When |x| equals |y| no direction is set, but the gesture
		// still resets.
		if (swipeDelta.magnitude > 125) {
			float x = swipeDelta.x;
			float y = swipeDelta.y;
			if (Mathf.Abs (x) > Mathf.Abs (y)) {
				if (x > 0) {
					swipeRight = true;
				} else {
					swipeLeft = true;
				}
			} else if(Mathf.Abs(y) > Mathf.Abs(x)){
				if (y < 0) {
					swipeDown = true;
				} else {
					swipeUp = true;
				}
			}

			Reset ();
		}


	}

	void Reset(){
		startTouch = swipeDelta = Vector2.zero;
		isDraging = false;
	}


}
