using UnityEngine;
using System.Collections;

// Nudges the object downwards and back.
public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("y", transform.localPosition.y - 0.2f, "islocal", true, "time", 0.5f, "easetype", "linear", "looptype", "pingPong"));
	}
}
