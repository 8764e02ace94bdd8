using UnityEngine;
using System.Collections;

// Pulses the object a little above its scale until a script stops the tween.
public class ScaleBtnEffect : MonoBehaviour {

	private Vector3 baseScale;

	// Use this for initialization
	void Start () {
		// an object given a new effect every round keeps the scale it had when its first effect started
		ScaleBtnEffect first = GetComponent<ScaleBtnEffect> ();
		baseScale = first == this ? transform.localScale : first.baseScale;
		transform.localScale = baseScale;
		iTween.ScaleTo (gameObject, iTween.Hash ("x", baseScale.x * 1.1f, "y", baseScale.y * 1.1f, "islocal", true, "time", 0.5f, "easetype", "linear", "looptype", "pingPong"));
	}
}
