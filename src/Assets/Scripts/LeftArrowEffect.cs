using UnityEngine;
using System.Collections;

// Nudges the next button to the left and back.
public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("x", transform.localPosition.x - 0.2f, "islocal", true, "time", 0.5f, "easetype", "linear", "looptype", "pingPong"));
	}
}
