/*
 * Runs a closing screen: on start it shows an ad, sets two tyres spinning and a background
 * scrolling in endless loops, and fixes the camera zoom and scaling, then starts the main
 * coroutine. That coroutine slides three buttons into place one second apart, each with a sound,
 * plays a celebration sound, and only then attaches button effects and enables the buttons. The
 * home and reload handlers reset the same GameManager state, disable every button, and load scene
 * 0 or 1 half a second later. The rate handler opens an external address the same way. The
 * remaining helpers find an object by name with GameObject.Find on every call, then read or change
 * one component or start an iTween.
 */
using UnityEngine;
using System.Collections;

public class EndingScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		ShowAds.Instance.ShowChartboost();

		// The rotation is given as a speed rather than a time, so iTween works out the duration
		// from the angle to cover. The "loop" type restarts each pass from the starting angle,
		// which keeps the tyre turning.
		rotateWithSpeed( "tyre1", 0, 0, -3000,  true, 150f, "linear", "loop");
		rotateWithSpeed( "tyre2", 0, 0, -3000,  true, 150f, "linear", "loop");

		// Only x changes, because y is passed back as the current local y. For example, starting
		// at local x 0 at speed 2, the 9.6-unit move takes 4.8 seconds, and then the loop jumps
		// back to the start.
		movingWithSpeed( "bg1", -9.6f, getYPos("bg1"),  true, 2f, "linear", "loop");



		// Each line searches the scene for the camera separately. Both lines need an active object
		// named tk2dCamera.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;


		// The coroutine starts last, after the looping tweens and the camera settings are in
		// place.
		StartCoroutine (main ());
	}

	IEnumerator main()
	{
		// The steps are timed by one-second waits. The buttons arrive at about 2, 3 and 4 seconds,
		// the celebration sound plays at 5 seconds, and the buttons are enabled only after that.
		yield return new WaitForSeconds(1);	
		
		playSound("swish");
		// Passing the current x leaves x unchanged, so the button moves only vertically, to local
		// y 0.7, over one second. The easeOutBack ease overshoots slightly before it settles.
		movingWithTime( "homeBtn",  getXPos("homeBtn"), 0.7f,  true, 1f, "easeOutBack", "none");
		
		yield return new WaitForSeconds(1);	
		
		playSound("swish");
		movingWithTime( "reloadBtn",  getXPos("reloadBtn"), 0.7f,  true, 1f, "easeOutBack", "none");
		
		yield return new WaitForSeconds(1);	
		
		playSound("swish");
		movingWithTime( "rateBtn",  getXPos("rateBtn"), 0.7f,  true, 1f, "easeOutBack", "none");
		
		yield return new WaitForSeconds(1);	
		playSound("celebration");
		yield return new WaitForSeconds(1);	

		// Effects are added and buttons enabled only here, after every slide tween has finished
		// its one-second run.
		addBtnEffect("homeBtn");
		addBtnEffect("rateBtn");
		// The reload button's scale is set to 0.4 before ScaleBtnEffect is attached, and the other
		// two buttons get ButtonEffect instead.
		changeScale("reloadBtn",0.4f,0.4f);
		addScaleBtn("reloadBtn");
		buttonEnableDisable("homeBtn", true);
		buttonEnableDisable("reloadBtn", true);
		buttonEnableDisable("rateBtn", true);
	}

	/// <summary>
	/// Resets the shared GameManager fields to their start values, which are the same ones
	/// reloadFunction resets. A field added to that reset must be added to both methods.
	/// </summary>
	void homeFunction()
	{
		GameManager.Instance.shovelCount = 0;
		GameManager.Instance.nextLevel = 0;
		GameManager.Instance.plantCount = 1;
		GameManager.Instance.melonCount = 1;
		GameManager.Instance.isDraging = false;
		GameManager.Instance.gameEnded = false;
		GameManager.Instance.l1C = false;
		GameManager.Instance.l2C = false;
		GameManager.Instance.plantsLoaded = false;
		GameManager.Instance.reached = false;
		GameManager.Instance.isFinished = false;
		GameManager.Instance.landMaintainTasks = 1;

		// Disabling the tk2dButton components means no button responds during the half-second wait
		// before the scene changes.
		buttonEnableDisable("homeBtn", false);
		buttonEnableDisable("reloadBtn", false);
		buttonEnableDisable("rateBtn", false);
		// Invoke finds the method by its string name, so renaming homeAction without updating this
		// string stops the call without a compile error.
		Invoke ("homeAction", 0.5f);
	}

	void homeAction()
	{
		
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
	}



	/// <summary>
	/// Applies the same GameManager reset as homeFunction. The only difference is that it loads
	/// scene 1 afterwards.
	/// </summary>
	void reloadFunction()
	{
		GameManager.Instance.shovelCount = 0;
		GameManager.Instance.nextLevel = 0;
		GameManager.Instance.plantCount = 1;
		GameManager.Instance.melonCount = 1;
		GameManager.Instance.isDraging = false;
		GameManager.Instance.gameEnded = false;
		GameManager.Instance.l1C = false;
		GameManager.Instance.l2C = false;
		GameManager.Instance.plantsLoaded = false;
		GameManager.Instance.reached = false;
		GameManager.Instance.isFinished = false;
		GameManager.Instance.landMaintainTasks = 1;

		buttonEnableDisable("homeBtn", false);
		buttonEnableDisable("reloadBtn", false);
		buttonEnableDisable("rateBtn", false);
		// The method is called by its string name, as in homeFunction.
		Invoke ("reloadAction", 0.5f);
	}
	
	void reloadAction()
	{
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Only the rate button is disabled here, so home and reload can still be used while the
	/// address opens.
	/// </summary>
	void rateFunction()
	{
		buttonEnableDisable("rateBtn", false);
		Invoke ("rateAction", 0.5f);
	}

	void rateAction()
	{
		// Application.OpenURL passes the address to the operating system, which opens it in its
		// default handler.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.watermelon.farming.game.newgame");
	}



	// Update is called once per frame
	void Update () {
	
	}	

	/// <summary>
	/// These four read the world-space axis-aligned bounds of the object's Renderer, not its
	/// transform position.
	/// </summary>
	float minX(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.x;
	}
	
	float minY(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.y;
	}

	float maxX(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.max.x;
	}

	float maxY(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.max.y;
	}		

	void addDownArrow(string name)
	{
		GameObject.Find(name).AddComponent<DownArrowEffect>();
	}

	/// <summary>
	/// The collider is switched off rather than removed, so the same name can turn it back on
	/// later.
	/// </summary>
	void enableDisableBC(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<BoxCollider> ().enabled = flag;
	}
	
	void enableDisableBC2D(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<BoxCollider2D> ().enabled = flag;
	}

	/// <summary>
	/// This removes only the tk2dButton component and leaves the object in place. destroyButton
	/// does the same thing. Unity destroys the component at the end of the frame.
	/// </summary>
	void destroyBtn(string Oname)
	{
		Destroy (GameObject.Find(Oname).GetComponent<tk2dButton> ());
	}


	/// <summary>
	/// A Vector2 converts to a Vector3 with z set to 0, so this also sets the z scale to 0.
	/// </summary>
	void changeScaleToZero(string name)
	{
		GameObject.Find(name).transform.localScale = new Vector2 (0,0);
	}

	void changeScaleToOne(string name)
	{
		GameObject.Find(name).transform.localScale = new Vector2 (1,1);
	}


	void addBtnEffect(string name)
	{
		GameObject.Find(name).AddComponent<ButtonEffect>();
	}


	void enableDisableCC(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<CapsuleCollider>().enabled = flag;
	}

	void enableDisablePC(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<PolygonCollider2D> ().enabled = flag;
	}

	/// <summary>
	/// Moves the object along a named iTweenPath over a fixed time. moveOnPathSpeed instead derives
	/// the time from the path length and speed.
	/// </summary>
	void moveOnPathTime(string nameOfGameObject, string pathName, float t, string easetype, string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject),iTween.Hash("path",iTweenPath.GetPath(pathName), "time", t, "easetype", easetype, "looptype", looptype));
	}

	void moveOnPathSpeed(string nameOfGameObject, string pathName, float v, string easetype, string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject),iTween.Hash("path",iTweenPath.GetPath(pathName), "speed", v, "easetype", easetype, "looptype", looptype));
	}

	void destroyButton(string name)
	{
		Destroy (GameObject.Find(name).GetComponent<tk2dButton> ());
	}

	void changeText(string name, string text)
	{
		GameObject.Find(name).GetComponent<tk2dTextMesh> ().text = text;
	}

	void changeSpriteOrder(string name, int order)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer> ().sortingOrder = order;
	}

	void addBC2D(string name)
	{
		GameObject.Find(name).AddComponent<BoxCollider2D>();
	}

	void addRB2D(string name)
	{
		GameObject.Find(name).AddComponent<Rigidbody2D>();
	}

	void destroyBC(string name)
	{
		Destroy(GameObject.Find(name).GetComponent<BoxCollider> ());
	}
	
	void destroyBC2D(string name)
	{
		Destroy(GameObject.Find(name).GetComponent<BoxCollider2D> ());
	}

	/// <summary>
	/// Takes a GameObject reference instead of a name, so no scene search is needed. The same holds
	/// for the next helper and for changeScaleOfGameObject.
	/// </summary>
	void destroyGOdrag(GameObject other)
	{
		Destroy (other.GetComponent<wfgDrag>());
	}

	void destroyGOscaleBtnEffect(GameObject other)
	{
		Destroy (other.GetComponent<ScaleBtnEffect>());
	}

	void destroyScaleBtn(string name)
	{
		Destroy (GameObject.Find(name).GetComponent<ScaleBtnEffect>());
	}

	void changeScaleOfGameObject(GameObject other, float xVal, float yVal)
	{
		other.transform.localScale = new Vector2 (xVal, yVal);
	}
	
	void destroyGameObject(string name)
	{
		Destroy (GameObject.Find(name));
	}
	
	/// <summary>
	/// Setting Transform.parent keeps the object's world position, so only its local values change.
	/// </summary>
	void changeParentToNull(string name)
	{
		GameObject.Find (name).transform.parent = null;			
	}

	void changeParent(string child, string parent)
	{
		GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;			
	}

	/// <summary>
	/// Reads the alpha from a tk2dSprite tint. getAlphaSprite reads it from a SpriteRenderer
	/// instead.
	/// </summary>
	float getAlpha(string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite>().color.a;
	}

	float getAlphaSprite(string name)
	{
		return GameObject.Find (name).GetComponent<SpriteRenderer>().color.a;
	}

	/// <summary>
	/// Returns local, parent-relative coordinates, the same space that movingWithTime uses when
	/// local is true.
	/// </summary>
	float getXPos(string name)
	{
		return GameObject.Find (name).transform.localPosition.x;
	}

	float getXScale(string name)
	{
		return GameObject.Find (name).transform.localScale.x;
	}

	float getYPos(string name)
	{
		return GameObject.Find (name).transform.localPosition.y;
	}


	float getYScale(string name)
	{
		return GameObject.Find (name).transform.localScale.y;
	}

	void changeSortingOrder(string name, int order)
	{
		GameObject.Find (name).GetComponent<Renderer> ().sortingOrder = order;
	}

	/// <summary>
	/// Colour channels are in the 0 to 1 range, so 1,1,1,0.5 is white at half opacity.
	/// </summary>
	void changeColor(string name,float r, float g,float b,float a)
	{
		GameObject.Find(name).GetComponent<tk2dSprite>().color = new Color(r,g,b,a);
	}
	
	void changeColorSprite(string name,float r, float g,float b,float a)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer>().color = new Color(r,g,b,a);
	}
	
	/// <summary>
	/// Pause, resume and stop act on every iTween running on the named object.
	/// </summary>
	void pauseItween(string name)
	{
		iTween.Pause(GameObject.Find(name));
	}
	
	void resumeItween(string name)
	{
		iTween.Resume(GameObject.Find(name));
	}
	
	void stopItween(string name)
	{
		iTween.Stop(GameObject.Find(name));
	}

	void addScaleBtn(string name)
	{
		GameObject.Find (name).AddComponent<ScaleBtnEffect> ();
	}

	void addDrag(string name)
	{
		GameObject.Find (name).AddComponent<wfgDrag> ();
	}

	/// <summary>
	/// Sets an absolute local rotation. addRotation instead adds to the current rotation in the
	/// object's own space.
	/// </summary>
	void changeRotation(string name, float xRot, float yRot, float zRot)
	{
		GameObject.Find(name).transform.localRotation = Quaternion.Euler(xRot,yRot,zRot);
	}

	void addRotation(string name, float xRot, float yRot, float zRot)
	{
		GameObject.Find(name).transform.Rotate(new Vector3(xRot,yRot,zRot));
	}

	void changeScale(string name, float xVal, float yVal)
	{
		GameObject.Find (name).transform.localScale = new Vector2 (xVal, yVal);
	}
	
	
	/// <summary>
	/// As with changeScale, the Vector2 sets the local z position to 0.
	/// </summary>
	void changePosition(string name, float xPos, float yPos)
	{
		GameObject.Find (name).transform.localPosition = new Vector2 (xPos, yPos);
	}
	
	/// <summary>
	/// The sound is an AudioSource on an object with this name, so each sound used needs its own
	/// named object in the scene.
	/// </summary>
	void playSound(string name)
	{
		GameObject.Find (name).GetComponent<AudioSource> ().Play ();
	}
	
	void stopSound(string name)
	{
		GameObject.Find (name).GetComponent<AudioSource> ().Stop ();
	}
	
	void playParticle(string name)
	{
		GameObject.Find (name).GetComponent<ParticleSystem> ().Play ();
	}
	
	void stopParticle(string name)
	{
		GameObject.Find (name).GetComponent<ParticleSystem> ().Stop ();
	}
	

	/// <summary>
	/// The delay is how long iTween waits before the move starts, and the speed sets how fast it
	/// goes. movingWithDelayedTime uses a fixed duration instead.
	/// </summary>
	void movingWithDelayedSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, float dt, string easetype, string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xPos, "y", yPos, "islocal", local, "speed", v, "delay", dt, "easetype", easetype, "looptype", looptype));
	}
	

	void movingWithSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, string easetype, string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xPos, "y", yPos, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	void movingWithDelayedTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, float dt, string easetype, string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xPos, "y", yPos, "islocal", local, "time", t, "delay", dt, "easetype", easetype, "looptype", looptype));
	}
	
	void movingWithTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, string easetype, string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xPos, "y", yPos, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	/// <summary>
	/// The y value is always passed, so a ScaleTo call changes both x and y.
	/// </summary>
	void scalingWithTime(string nameOfGameObject, float xVal, float yVal, bool local, float t, string easetype, string looptype)
	{
		iTween.ScaleTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xVal, "y", yVal, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	void rotateWithTime(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float t, string easetype, string looptype)
	{
		iTween.RotateTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xRot, "y", yRot, "z", zRot,  "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}

	void rotateWithSpeed(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float v, string easetype, string looptype)
	{
		iTween.RotateTo(GameObject.Find(nameOfGameObject),iTween.Hash("x",xRot, "y", yRot, "z", zRot,  "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}

	
	/// <summary>
	/// This turns off the tk2dButton component only, so the button stays visible but stops
	/// responding.
	/// </summary>
	void buttonEnableDisable(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<tk2dButton>().enabled = flag;
	}
	
	void meshEnableDisable(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<MeshRenderer>().enabled = flag;
	}
	
	void SpriteRendererEnableDisable(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer>().enabled = flag;
	}
}
