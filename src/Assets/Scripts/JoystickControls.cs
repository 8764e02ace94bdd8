/*
 * Drives the emptyTruck object from on-screen arrow buttons named goRight, goLeft, goUp and
 * goDown, each carrying its own instance of this script. Pressing a button sets that instance's
 * direction flag, and for up or down also resumes the truck's iTween and tilts it. Releasing
 * pauses the tween, levels the truck and clears the flags. While GameManager.Instance.isFinished
 * is false, Update keeps the main camera's x on the truck each frame and moves the truck at 2
 * units per second inside fixed local bounds.
 */
using UnityEngine;

public class JoystickControls : MonoBehaviour 
{
	/// <summary>
	/// These flags belong to one button's instance: OnMouseDown sets only the flag matching this
	/// object's name, so at most one is true.
	/// </summary>
	private bool goRight, goLeft, goDown, goUp;

	// Use this for initialization
	void Start ()
	{
		goRight = goLeft = goUp = goDown = false;
	}

	void OnMouseDown()
	{
		if (gameObject.transform.name == "goRight") {
			goRight = true;
			goLeft = goDown = goUp = false;
		}
		if (gameObject.transform.name == "goLeft") {
			goLeft = true;
			goRight = goDown = goUp = false;
		}
		if (gameObject.transform.name == "goDown") {
			goDown = true;
			goUp = goLeft = goRight = false;
			iTween.Resume(GameObject.Find("emptyTruck"));
			// Tilts the truck to -10 degrees on z over 0.3 seconds while it moves down; goUp tilts
			// it to +10.
			iTween.RotateTo (GameObject.Find("emptyTruck"), iTween.Hash("z", -10f, "islocal", true, "time", 0.3f, "easetype", "linear"));
		}
		if (gameObject.transform.name == "goUp") {
			goUp = true;
			goDown = goLeft = goRight = false;
			iTween.Resume(GameObject.Find("emptyTruck"));
			iTween.RotateTo (GameObject.Find("emptyTruck"), iTween.Hash("z", 10f, "islocal", true, "time", 0.3f, "easetype", "linear"));
		}
	}

	void OnMouseUp()
	{
		iTween.Pause(GameObject.Find("emptyTruck"));
		// Any release levels the truck, whichever button it came from.
		GameObject.Find ("emptyTruck").transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
		if (gameObject.transform.name == "goRight") {
			goRight = false;
			goRight = goLeft = goUp = goDown = false;
		}
		if (gameObject.transform.name == "goLeft") {
			goLeft = false;
			goRight = goLeft = goUp = goDown = false;
		}
		if (gameObject.transform.name == "goDown") {
			goDown = false;
			goRight = goLeft = goUp = goDown = false;
		}
		if (gameObject.transform.name == "goUp") {
			goUp = false;
			goRight = goLeft = goUp = goDown = false;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (!GameManager.Instance.isFinished) {
			Camera.main.transform.position = new Vector3 (GameObject.Find ("emptyTruck").transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);

			// Bounds are tested before moving, so the truck can pass a limit by at most one
			// frame's step, about 0.033 units at 60 frames per second. Translate moves along the
			// truck's own axes, so a tilted truck moving up or down also drifts slightly sideways.
			if (GameObject.Find ("emptyTruck").transform.transform.localPosition.x < 30f && goRight) {
				GameObject.Find ("emptyTruck").transform.Translate (Vector3.right * 2 * Time.deltaTime);
			}
			if (GameObject.Find ("emptyTruck").transform.transform.localPosition.x > -3.3f && goLeft) {
				GameObject.Find ("emptyTruck").transform.Translate (Vector3.left * 2 * Time.deltaTime);
			}
			if (GameObject.Find ("emptyTruck").transform.transform.localPosition.y < 2.45f && goUp) {
				GameObject.Find ("emptyTruck").transform.Translate (Vector3.up * 2 * Time.deltaTime);
			}
			if (GameObject.Find ("emptyTruck").transform.transform.localPosition.y > -2.4f && goDown) {
				GameObject.Find ("emptyTruck").transform.Translate (Vector3.down * 2 * Time.deltaTime);

			}
		}
	}
}
