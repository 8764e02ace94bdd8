/*
 * Drives a truck across three lines while a button is held, in build indices 5 and 7. Progress
 * lives in GameManager: l1C and l2C choose which leg a press starts, and reached stops the wheel
 * and sound animation once a leg ends. OnMouseDown starts or resumes iTween moves for the truck
 * and the growing line or cover, and OnMouseUp pauses them. The lineNComplete callbacks set the
 * flags and place the truck for the next leg; after the third leg, line3Complete disables the
 * buttons and calls LiningScript.next or CoveringScript.activatingNextBtn.
 */
using UnityEngine;

public class truckControls : MonoBehaviour {


	/// <summary>
	/// True from OnMouseDown until OnMouseUp on this object's collider; Update animates only while
	/// it is set.
	/// </summary>
	private bool downPress;

	// Use this for initialization
	void Start () {
		downPress = false;
	}


	void OnMouseDown(){
		// Clearing reached lets Update animate again after a completion callback set it.
		GameManager.Instance.reached = false;
		downPress = true;
		if(Application.loadedLevel == 5)
		{
			// The three checks are mutually exclusive stages: with neither flag the truck drives
			// leg 1 to local x 5.9, with l1C alone leg 2 back to -6, and with both leg 3 to 5.9.
			// At speed 1 the time scales with the distance left, and onCompleteTarget sends the
			// callback to this object.
			if(!GameManager.Instance.l1C){
				iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",5.9f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"onComplete","line1Complete","onCompleteTarget", this.gameObject)); 
			}
			if(GameManager.Instance.l1C && !GameManager.Instance.l2C){
				iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",-6f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"onComplete","line2Complete","onCompleteTarget", this.gameObject)); 
			}
			if(GameManager.Instance.l1C && GameManager.Instance.l2C){
				iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",5.9f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"onComplete","line3Complete","onCompleteTarget", this.gameObject)); 
			}
			if(!GameManager.Instance.l1C)
			{
				// The active line's x scale grows toward 1.2 at speed 0.1 while the truck moves.
				iTween.ScaleTo(GameObject.Find("line1"), iTween.Hash("x", 1.2f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
			}
			if(GameManager.Instance.l1C && !GameManager.Instance.l2C)
			{
				iTween.ScaleTo(GameObject.Find("line2"), iTween.Hash("x", 1.2f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
			}
			if(GameManager.Instance.l1C && GameManager.Instance.l2C)
			{
				iTween.ScaleTo(GameObject.Find("line3"), iTween.Hash("x", 1.2f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
			}
			// Resume continues tweens paused by an earlier OnMouseUp; all four objects are resumed
			// whatever the stage.
			iTween.Resume(GameObject.Find ("truck"));
			iTween.Resume(GameObject.Find ("line1"));
			iTween.Resume(GameObject.Find ("line2"));
			iTween.Resume(GameObject.Find ("line3"));
		}
		if(Application.loadedLevel == 7)
		{
			// Build 7 has two buttons: only goRightBtn drives toward the leg's end with a
			// completion callback and widens the matching cover.
			if(this.name == "goRightBtn")
			{
                // The engine loop truck_s1 is audible only while the right button is held;
                // OnMouseUp and the callbacks set it back to 0.
                GameObject.Find("truck_s1").GetComponent<AudioSource>().volume = 0.5f;
				if(!GameManager.Instance.l1C){
					iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",5.2f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"onComplete","line1Complete","onCompleteTarget", this.gameObject)); 
				}
				if(GameManager.Instance.l1C && !GameManager.Instance.l2C){
					iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",-6.3f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"onComplete","line2Complete","onCompleteTarget", this.gameObject)); 
				}
				if(GameManager.Instance.l1C && GameManager.Instance.l2C){
					iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",6.4f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear,"onComplete","line3Complete","onCompleteTarget", this.gameObject)); 
				}
				if(!GameManager.Instance.l1C)
				{
					iTween.ScaleTo(GameObject.Find("cover1"), iTween.Hash("x", 1.2f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
				}
				if(GameManager.Instance.l1C && !GameManager.Instance.l2C)
				{
					iTween.ScaleTo(GameObject.Find("cover2"), iTween.Hash("x", 1.2f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
				}
				if(GameManager.Instance.l1C && GameManager.Instance.l2C)
				{
					iTween.ScaleTo(GameObject.Find("cover3"), iTween.Hash("x", 1.2f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
				}
			}
			// goLeftBtn reverses the leg with no callback, so it never completes a stage, and it
			// shrinks the cover back toward 0.05 or 0.04, the same widths the callbacks preset.
			if(this.name == "goLeftBtn")
			{
				if(!GameManager.Instance.l1C){
					iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",-6.4f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear)); 
				}
				if(GameManager.Instance.l1C && !GameManager.Instance.l2C){
					iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",6f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear)); 
				}
				if(GameManager.Instance.l1C && GameManager.Instance.l2C){
					iTween.MoveTo (GameObject.Find("truck"), iTween.Hash("x",-6.4f,"islocal",true,"speed",1f,"easetype",iTween.EaseType.linear)); 
				}
				if(!GameManager.Instance.l1C)
				{
					iTween.ScaleTo(GameObject.Find("cover1"), iTween.Hash("x", 0.05f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
				}
				if(GameManager.Instance.l1C && !GameManager.Instance.l2C)
				{
					iTween.ScaleTo(GameObject.Find("cover2"), iTween.Hash("x", 0.04f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
				}
				if(GameManager.Instance.l1C && GameManager.Instance.l2C)
				{
					iTween.ScaleTo(GameObject.Find("cover3"), iTween.Hash("x", 0.05f, "islocal", true, "speed", 0.1f, "easetype", iTween.EaseType.linear));
				}
			}
			iTween.Resume(GameObject.Find ("truck"));
			iTween.Resume(GameObject.Find ("cover1"));
			iTween.Resume(GameObject.Find ("cover2"));
			iTween.Resume(GameObject.Find ("cover3"));
		}
	}

	/// <summary>
	/// Pausing keeps the tweens so that a later Resume continues them, and clearing downPress stops
	/// Update's animation.
	/// </summary>
	void OnMouseUp(){
		downPress = false;
		if(Application.loadedLevel == 5)
		{
			iTween.Pause (GameObject.Find ("truck"));
			iTween.Pause (GameObject.Find("line1"));
			iTween.Pause (GameObject.Find("line2"));
			iTween.Pause (GameObject.Find("line3"));
		}
		if(Application.loadedLevel == 7)
		{
			if(this.name == "goRightBtn")
			{
                GameObject.Find("truck_s1").GetComponent<AudioSource>().volume = 0.0f;
			}
			iTween.Pause (GameObject.Find ("truck"));
			iTween.Pause (GameObject.Find("cover1"));
			iTween.Pause (GameObject.Find("cover2"));
			iTween.Pause (GameObject.Find("cover3"));
		}
	}



	/// <summary>
	/// iTween calls this when leg 1 ends. Setting reached halts the wheels and sound in Update, and
	/// l1C makes the next press start leg 2.
	/// </summary>
	void line1Complete(){
		GameManager.Instance.reached = true;
		GameManager.Instance.l1C = true;
		GameObject.Find("keepGoing").GetComponent<AudioSource>().Play();
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find("task_p").GetComponent<ParticleSystem>().Play();
		if(Application.loadedLevel == 5)
		{
			// Rotates goBtn 180 degrees about y to mirror it and places the truck at the start of
			// leg 2; the Vector2 sets z to 0.
			GameObject.Find("goBtn").transform.localRotation = Quaternion.Euler(0,180,0);
			GameObject.Find("truck").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("truck").transform.localPosition = new Vector2(4,-0.68f);
		}
		if(Application.loadedLevel == 7)
		{
            GameObject.Find("truck_s1").GetComponent<AudioSource>().volume = 0.0f;
			GameObject.Find("Buttons").transform.localRotation = Quaternion.Euler(0,180,0);
			GameObject.Find("truck").transform.localRotation = Quaternion.Euler(0,180,0);
			GameObject.Find("truck").transform.localPosition = new Vector2(6,-0.42f);
			// Presets cover2 to x 0.04 and keeps its y, so leg 2's cover starts narrow.
			GameObject.Find("cover2").transform.localScale = new Vector2(0.04f,GameObject.Find("cover2").transform.localScale.y);
		}
	}


	/// <summary>
	/// Plays the same role as line1Complete for leg 2: l2C makes the next press start leg 3.
	/// </summary>
	void line2Complete(){
		GameManager.Instance.reached = true;
		GameManager.Instance.l2C = true;
		GameObject.Find("omtg").GetComponent<AudioSource>().Play();
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find("task_p").GetComponent<ParticleSystem>().Play();
		if(Application.loadedLevel == 5)
		{
			GameObject.Find("goBtn").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("truck").transform.localRotation = Quaternion.Euler(0,180,0);
			GameObject.Find("truck").transform.localPosition = new Vector2(-4.3f,0.1f);
		}
		if(Application.loadedLevel == 7)
		{
            GameObject.Find("truck_s1").GetComponent<AudioSource>().volume = 0.0f;
			GameObject.Find("Buttons").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("truck").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("truck").transform.localPosition = new Vector2(-6.4f,0.4f);
			// cover3 starts at x 0.05, the width goLeftBtn shrinks it back to.
			GameObject.Find("cover3").transform.localScale = new Vector2(0.05f,GameObject.Find("cover3").transform.localScale.y);
		}
	}


	/// <summary>
	/// Ends the last leg; unlike the first two callbacks it sets no flag, and turning off the
	/// buttons' colliders and sprites blocks further presses before the next step is called.
	/// </summary>
	void line3Complete(){
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find("task_p").GetComponent<ParticleSystem>().Play();
		if(Application.loadedLevel == 5)
		{
			GameObject.Find("goBtn").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("goBtn").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Lining").GetComponent<LiningScript>().next();
		}
		if(Application.loadedLevel == 7)
		{
			GameObject.Find("goRightBtn").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("goLeftBtn").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("goRightBtn").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("goLeftBtn").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Covering").GetComponent<CoveringScript>().activatingNextBtn();
		}
	}
	// Update is called once per frame
	void Update () {
		// Animates only while the button is held and before the current leg ends; otherwise the
		// engine sound truck_s is paused every frame.
		if(downPress && !GameManager.Instance.reached){
			if(!GameObject.Find("truck_s").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("truck_s").GetComponent<AudioSource>().Play();
			}
			if(Application.loadedLevel == 5)
			{
				// Wheels turn 100 degrees per second around z; in build 7 they turn at -100 for
				// the right button and +100 for the left.
				GameObject.Find("tyre1").transform.Rotate(0,0,100 * Time.deltaTime);
				GameObject.Find ("tyre2").transform.Rotate(0,0,100 * Time.deltaTime);
				GameObject.Find ("tyre3").transform.Rotate(0,0,100 * Time.deltaTime);
			}
			if(Application.loadedLevel == 7)
			{
				if(this.name == "goRightBtn")
				{
					if(!GameObject.Find("truck_s1").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("truck_s1").GetComponent<AudioSource>().Play();
					}
					GameObject.Find ("tyre").transform.Rotate(0,0,-100 * Time.deltaTime);
					GameObject.Find ("roller").transform.Rotate(0,0,-100 * Time.deltaTime);
				}
				if(this.name == "goLeftBtn")
				{
					GameObject.Find("tyre").transform.Rotate(0,0,100 * Time.deltaTime);
					GameObject.Find ("roller").transform.Rotate(0,0,100 * Time.deltaTime);
				}
			}
		}else{
			GameObject.Find("truck_s").GetComponent<AudioSource>().Pause();
		}
	}
}
