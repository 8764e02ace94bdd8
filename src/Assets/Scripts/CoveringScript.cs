/*
 * Runs a scene's scripted intro and outro. Start resets three GameManager flags, sets the tk2d
 * camera to zoom 1 and stretch-to-fit, then starts main, which plays a guide sound, hides the
 * guide text, slides the "Buttons" group in and only then enables the arrow colliders.
 * activatingNextBtn mutes both truck sounds and runs celebration, which ends by sliding in and
 * enabling "nextBtn". next plays a click and loads scene index 8 half a second later.
 */
using UnityEngine;
using System.Collections;

public partial class CoveringScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameManager.Instance.l1C=false;
		GameManager.Instance.l2C=false;
		GameManager.Instance.reached=false;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		StartCoroutine(main());
	}
	
	IEnumerator main()
	{
		yield return new WaitForSeconds(1f);
		playSound("guide_s");
		yield return new WaitForSeconds(3f);
		meshEnableDisable("userGuideText",false);
		playSound("swish");

		movingWithTime("Buttons", getXPos("Buttons"), -2.45f, true, 1f, "easeOutExpo", "none");
		yield return new WaitForSeconds(1f);

		// The colliders switch on only after the one-second wait that matches the slide's time, so
		// the arrows take no hits while they are still moving.
		enableDisableBC2D("goRightBtn",true);
		enableDisableBC2D("goLeftBtn",true);
	}
	public void activatingNextBtn(){
		GameObject.Find("truck_s1").GetComponent<AudioSource>().volume = 0f;
		GameObject.Find("truck_s").GetComponent<AudioSource>().volume = 0f;
		StartCoroutine(celebration());
	}
	
	IEnumerator celebration()
	{
		yield return new WaitForSeconds(1f);

		playSound("tada");
		playSound("drumBeat");
		playParticle("stars");
		
		yield return new WaitForSeconds(2f);
		
		playSound("celebration");
		playSound("swish");
		
		// The current y is passed back, so nextBtn moves only horizontally to local x 3.8, with
		// easeOutBack overshooting slightly before it settles.
		movingWithTime("nextBtn", 3.8f, getYPos("nextBtn"), true, 1f, "easeOutBack", "none");
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("nextBtn").AddComponent<LeftArrowEffect>();
		buttonEnableDisable("nextBtn",true);
	}
	void next(){
		playSound("btnSound");
		// The 0.5 s Invoke delay gives btnSound time to play before the scene is replaced.
		Invoke ("nextAction", 0.5f);
	}
	void nextAction(){
		Debug.Log("Next");
		Application.LoadLevel (8);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
