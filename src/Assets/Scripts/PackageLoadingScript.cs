/*
 * Runs a timed scene where the player taps a lock, places three packages one after another, then
 * taps the lock again to send a truck away and reveal a next button. Start sets up the camera and
 * starts main, which arms the lock button after one second. Lock counts presses in lockPress and
 * lockAction branches on that count. Each packageN method starts a coroutine that snaps its
 * package into place and arms the next one; the third re-arms the lock. The helpers under the
 * Functions marker look up scene objects by name and touch one component or transform each.
 */
using UnityEngine;
using System.Collections;

public class PackageLoadingScript : MonoBehaviour {

	/// <summary>
	/// Count of Lock presses; lockAction runs its first block at 1 and its second at 2, and any
	/// other value runs neither.
	/// </summary>
	int lockPress;

	void Start () {

		// Start also resets the press counter to 0 here, so each load of this scene begins at the
		// first lock step.
		ShowAds.Instance.ShowUnityAd();
		lockPress = 0;

		// Sets zoom and stretch-to-fit on the tk2dCamera before the sequence begins; each line
		// searches for the camera by name separately.
		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera>().ZoomFactor = 1f;
		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		StartCoroutine (main ());
	}

	/// <summary>
	/// After a one second pause, gives the lock its scale effect and enables its tk2dButton, so it
	/// cannot be pressed during that first second.
	/// </summary>
	IEnumerator main()
	{
		yield return new WaitForSeconds (1);
		addScaleBtn ("lock");
		buttonEnableDisable ("lock", true);
	}

	/// <summary>
	/// No method in this class calls Lock. It disables the lock button first so a second tap cannot
	/// start another lockAction while one is still running.
	/// </summary>
	void Lock()
	{
		buttonEnableDisable ("lock", false);
		lockPress++;
		StartCoroutine (lockAction ());
	}

	IEnumerator lockAction()
	{
		// First press: the total wait is 0.2 + 1 + 0.3 + 2 = 3.5 seconds before package1 becomes
		// draggable.
		if(lockPress == 1)
		{
			// Pausing the lock's iTween tweens and then forcing scale to 1 stops the scale effect
			// from leaving the lock at a mid-animation size before it is rotated and placed.
			pauseItween ("lock");
			changeScaleToOne ("lock");
			changeRotation ("lock", 0f, 0f, 270f);
			changePosition ("lock", -3.37f, 0.78f);

			yield return new WaitForSeconds (0.2f);
			playSound ("hanger_s");
			// Keeps the hanger's current local x and moves only y, to -1.05 over 1 second; the 1
			// second wait after it matches that duration.
			movingWithTime ("hanger", getXPos ("hanger"), -1.05f, true, 1f, "linear", "none");

			yield return new WaitForSeconds (1f);
			stopSound ("hanger_s");

			yield return new WaitForSeconds (0.3f);
			playSound ("guide_s1");

			yield return new WaitForSeconds (2f);
			playSound ("ding");
			// Only package1 is armed here; package2 and package3 are armed later by the action of
			// the package before them, which enforces the order 1, 2, 3.
			addScaleBtn ("package1");
			addDrag ("package1");
		}

		// Second press: reached only after package3Action has re-enabled the lock button.
		if(lockPress == 2)
		{
			pauseItween ("lock");
			changeScaleToOne ("lock");
			changeRotation ("lock", 0f, 0f, 0f);
			changePosition ("lock", -3.12f, 0.5f);

			yield return new WaitForSeconds (0.2f);
			playSound ("hanger_s");
			// Changing parent keeps each package's world position, so the packages then move with
			// the truck when it drives off.
			changeParent ("package1", "truck");
			changeParent ("package2", "truck");
			changeParent ("package3", "truck");
			// Returns the hanger to local y 0, the reverse of the -1.05 move done on the first
			// press.
			movingWithTime ("hanger", getXPos ("hanger"), 0f, true, 1f, "linear", "none");

			yield return new WaitForSeconds (1f);
			stopSound ("hanger_s");
			playSound ("task_s");
			playParticle ("task_p");
			playSound ("yay");

			yield return new WaitForSeconds (0.5f);
			playSound ("car_s");
			rotateWithTime ("tyre1", 0f, 0f, -800f, true, 2f, "linear", "none");
			rotateWithTime ("tyre2", 0f, 0f, -800f, true, 2f, "linear", "none");
			// Tyres and truck all animate over 2 seconds so they stop together; the 2.5 second
			// wait that follows outlasts them by 0.5 seconds before the car sound stops.
			movingWithTime ("truck", 8.2f, getYPos ("truck"), true, 2f, "linear", "none");

			yield return new WaitForSeconds (2.5f);
			stopSound ("car_s");
			playSound ("tada");
			playSound ("drumBeat");
			playParticle ("stars");
			yield return new WaitForSeconds (0.5f);
			playSound ("swish");
			movingWithTime ("nextBtn", 3.2f, 1.8f, true, 1f, "easeOutBack", "none");

			yield return new WaitForSeconds (1f);
			// The arrow effect and button are enabled only after the 1 second slide of nextBtn to
			// (3.2, 1.8) has finished.
			GameObject.Find ("nextBtn").AddComponent <LeftArrowEffect>();
			buttonEnableDisable ("nextBtn", true);
		}
	}



	/// <summary>
	/// No method in this class calls package1, package2 or package3. Each removes its package's
	/// BoxCollider2D so it can no longer be hit, hides the hand sprite, and starts its action.
	/// </summary>
	public void package1()
	{
		playSound ("mouse_l");
		destroyBC2D ("package1");
		SpriteRendererEnableDisable ("hand", false);
		StartCoroutine (package1Action ());
	}

	public void package2()
	{
		playSound ("mouse_l");
		destroyBC2D ("package2");
		SpriteRendererEnableDisable ("hand", false);
		StartCoroutine (package2Action ());
	}

	public void package3()
	{
		playSound ("mouse_l");
		destroyBC2D ("package3");
		SpriteRendererEnableDisable ("hand", false);
		StartCoroutine (package3Action ());
	}

	/// <summary>
	/// Slides the package into its slot in 0.5 seconds, then raises its sorting order to 3. Slot x
	/// values step by 1.1: -0.78, 0.32, 1.42, all at y -0.56.
	/// </summary>
	IEnumerator package1Action()
	{
		yield return new WaitForSeconds (0.2f);
		playSound ("swish");
		movingWithTime ("package1", -0.78f, -0.56f, true, 0.5f, "easeOutBack", "none");

		yield return new WaitForSeconds (0.5f);
		playSound ("goodJob");
		playSound ("task_s");
		playParticle ("task_p");

		yield return new WaitForSeconds (0.5f);
		// The next package is armed only at the end of this coroutine, 1.2 seconds after the
		// press.
		changeSpriteOrder ("package1", 3);
		addScaleBtn ("package2");
		addDrag ("package2");
	}

	IEnumerator package2Action()
	{
		yield return new WaitForSeconds (0.2f);
		playSound ("swish");
		movingWithTime ("package2", 0.32f, -0.56f, true, 0.5f, "easeOutBack", "none");

		yield return new WaitForSeconds (0.5f);
		playSound ("veryNice");
		playSound ("task_s");
		playParticle ("task_p");

		yield return new WaitForSeconds (0.5f);
		changeSpriteOrder ("package2", 3);
		addScaleBtn ("package3");
		addDrag ("package3");
	}

	IEnumerator package3Action()
	{
		yield return new WaitForSeconds (0.2f);
		playSound ("swish");
		movingWithTime ("package3", 1.42f, -0.56f, true, 0.5f, "easeOutBack", "none");

		yield return new WaitForSeconds (0.5f);
		playSound ("welldone");
		playSound ("task_s");
		playParticle ("task_p");

		yield return new WaitForSeconds (0.5f);
		changeSpriteOrder ("package3", 3);
		// Resumes the lock tweens paused on the first press and re-enables its button, which
		// allows the second press.
		resumeItween ("lock");
		buttonEnableDisable ("lock", true);
	}

	/// <summary>
	/// Sets the GameManager ended flag at once, then delays the scene load by 0.5 seconds, which
	/// leaves time for btnSound to play.
	/// </summary>
	void next()
	{
		GameManager.Instance.gameEnded = true;
		playSound ("btnSound");
		Invoke("nextAction",0.5f);
	}

	void nextAction()
	{
		Debug.Log ("Next");
		// Loads the scene with build index 10.
		Application.LoadLevel (10);
	}


	void Update () {
	}




//----------------------- Functions -----------------------\\

	float minX(string name)
	{
		return GameObject.Find (name).GetComponent <Renderer>().bounds.min.x;
	}

	float minY(string name)
	{
		return GameObject.Find (name).GetComponent <Renderer>().bounds.min.y;
	}

	float maxX(string name)
	{
		return GameObject.Find (name).GetComponent <Renderer>().bounds.max.x;
	}

	float maxY(string name)
	{
		return GameObject.Find (name).GetComponent <Renderer>().bounds.max.y;
	}

	void addDownArrow(string name)
	{
		GameObject.Find (name).AddComponent <DownArrowEffect> ();
	}

	void enableDisableBC(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <BoxCollider> ().enabled = flag;
	}

	void enableDisableBC2D(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <BoxCollider2D> ().enabled = flag;
	}

	void destroyBtn(string Oname)
	{
		Destroy( GameObject.Find (Oname).GetComponent<tk2dButton>() );
	}

	void changeScaleToZero(string name)
	{
		// Assigning a Vector2 to localScale sets z to 0; changeScaleToOne likewise leaves z at 0,
		// not 1.
		GameObject.Find (name).transform.localScale = new Vector2 (0f, 0f);
	}

	void changeScaleToOne(string name)
	{
		GameObject.Find (name).transform.localScale = new Vector2 (1f, 1f);
	}

	void addBtnEffect(string name)
	{
		GameObject.Find (name).AddComponent <ButtonEffect> ();
	}

	void enableDisableCC(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <CapsuleCollider>().enabled = flag;
	}

	void enableDisablePC(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <PolygonCollider2D>().enabled = flag;
	}

	void moveOnPathTime(string nameOfGameObject, string pathName, float t, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path", iTweenPath.GetPath (pathName), "time", t, "easetype", easetype, "looptype", looptype));
	}

	void moveOnPathSpeed(string nameOfGameObject, string pathName, float v, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path", iTweenPath.GetPath (pathName), "speed", v, "easetype", easetype, "looptype", looptype));
	}

	void destroyButton(string name)
	{
		Destroy (GameObject.Find (name).GetComponent <tk2dButton>());
	}

	void changeText(string name, string text)
	{
		GameObject.Find (name).GetComponent <tk2dTextMesh>().text = text;
	}

	/// <summary>
	/// Same effect as changeSortingOrder but reads the SpriteRenderer component specifically.
	/// </summary>
	void changeSpriteOrder(string name, int order)
	{
		GameObject.Find (name).GetComponent <SpriteRenderer> ().sortingOrder = order;
	}

	void addBC2D(string name)
	{
		GameObject.Find (name).AddComponent <BoxCollider2D>();
	}

	void addRB2D(string name)
	{
		GameObject.Find (name).AddComponent <Rigidbody2D>();
	}

	void destroyBC(string name)
	{
		Destroy(GameObject.Find (name).GetComponent <BoxCollider>());
	}

	/// <summary>
	/// Destroy takes effect at the end of the current frame, so the collider still exists for the
	/// rest of this frame.
	/// </summary>
	void destroyBC2D(string name)
	{
		Destroy(GameObject.Find (name).GetComponent <BoxCollider2D>());
	}

	void destroyGOdrag(GameObject other)
	{
		Destroy (other.GetComponent <wfgDrag>());
	}

	void destroyGOscaleBtnEffect(GameObject other)
	{
		Destroy (other.GetComponent <ScaleBtnEffect>());
	}

	void destroyScaleBtn(string name)
	{
		Destroy(GameObject.Find (name).GetComponent <ScaleBtnEffect>());
	}

	void changeScaleOfGameObject(GameObject other ,float xVal, float yVal)
	{
		other.transform.localScale = new Vector2 (xVal, yVal);
	}

	void destroyGameObject(string name)
	{
		Destroy (GameObject.Find (name));
	}

	void changeParentToNull(string name)
	{
		GameObject.Find (name).transform.parent = null;
	}

	/// <summary>
	/// Both child and parent are looked up by name; the child keeps its world position when
	/// re-parented.
	/// </summary>
	void changeParent(string child, string parent)
	{
		GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
	}

	float getAlpha(string name)
	{
		return GameObject.Find (name).GetComponent <tk2dSprite> ().color.a;
	}

	float getAlphaSprite(string name)
	{
		return GameObject.Find (name).GetComponent <SpriteRenderer> ().color.a;
	}

	/// <summary>
	/// Returns local position, so values are relative to the parent; lockAction feeds these back
	/// into local moves.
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
		GameObject.Find (name).GetComponent <Renderer> ().sortingOrder = order;
	}

	void changeColor(string name, float r, float g, float b, float a)
	{
		GameObject.Find (name).GetComponent <tk2dSprite> ().color = new Color (r, g, b, a);
	}

	void changeColorSprite(string name, float r, float g, float b, float a)
	{
		GameObject.Find (name).GetComponent <SpriteRenderer> ().color = new Color (r, g, b, a);
	}

	void pauseItween(string name)
	{
		iTween.Pause (GameObject.Find (name));
	}

	void resumeItween(string name)
	{
		iTween.Resume (GameObject.Find (name));
	}
	
	void stopItween(string name)
	{
		iTween.Stop (GameObject.Find (name));
	}

	void addScaleBtn(string name)
	{
		GameObject.Find (name).AddComponent <ScaleBtnEffect> ();
	}

	void addDrag(string name)
	{
		GameObject.Find (name).AddComponent <wfgDrag> ();
	}

	void changeRotation(string name, float xRot, float yRot, float zRot)
	{
		GameObject.Find (name).transform.localRotation = Quaternion.Euler (xRot, yRot, zRot);
	}

	void addRotation(string name, float xRot, float yRot, float zRot)
	{
		GameObject.Find (name).transform.Rotate (new Vector3 (xRot, yRot, zRot));
	}

	void changeScale(string name ,float xVal, float yVal)
	{
		GameObject.Find (name).transform.localScale = new Vector2 (xVal, yVal);
	}
	
	/// <summary>
	/// A Vector2 is converted to Vector3, so local z is reset to 0 as well as setting x and y.
	/// </summary>
	void changePosition(string name, float xPos, float yPos)
	{
		GameObject.Find (name).transform.localPosition = new Vector2 (xPos, yPos);
	}

	/// <summary>
	/// Sound names are names of scene objects holding an AudioSource; Play restarts that source, so
	/// one object plays one clip at a time.
	/// </summary>
	void playSound(string name)
	{
		GameObject.Find (name).GetComponent <AudioSource>().Play();
	}

	void stopSound(string name)
	{
		GameObject.Find (name).GetComponent <AudioSource>().Stop();
	}

	void playParticle(string name)
	{
		GameObject.Find (name).GetComponent <ParticleSystem> ().Play();
	}

	void stopParticle(string name)
	{
		GameObject.Find (name).GetComponent <ParticleSystem> ().Stop();
	}

	void movingWithDelayedSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, float dt, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xPos, "y", yPos, "islocal", local,
		                                                               "speed", v, "delay", dt, "easetype", easetype, "looptype", looptype));
	}

	void movingWithSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xPos, "y", yPos, "islocal", local,
		                                                               "speed", v, "easetype", easetype, "looptype", looptype));
	}

	void movingWithDelayedTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, float dt, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xPos, "y", yPos, "islocal", local,
																		"time", t, "delay", dt, "easetype", easetype, "looptype", looptype));
	}

	/// <summary>
	/// Passes the values to iTween.MoveTo as a hash; with local true the x and y are in parent
	/// space, and t is the duration in seconds.
	/// </summary>
	void movingWithTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xPos, "y", yPos, "islocal", local, 
		                                                               "time", t, "easetype", easetype, "looptype", looptype));
	}

	void scalingWithTime(string nameOfGameObject, float xVal, float yVal, bool local, float t, string easetype, string looptype)
	{
		iTween.ScaleTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xVal, "y", yVal, "islocal", local, 
		                                                                "time", t, "easetype", easetype, "looptype", looptype));
	}

	/// <summary>
	/// Rotates to absolute Euler angles over t seconds, not by an added amount; addRotation is the
	/// one that adds.
	/// </summary>
	void rotateWithTime(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float t, string easetype, string looptype)
	{
		iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xRot, "y", yRot, "z", zRot, "islocal", local,
		                                                                 "time", t, "easetype", easetype, "looptype", looptype));
	}	

	void rotateWithSpeed(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float v, string easetype, string looptype)
	{
		iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash("x", xRot, "y", yRot, "z", zRot, "islocal", local,
		                                                                 "speed", v, "easetype", easetype, "looptype", looptype));
	}

	/// <summary>
	/// Toggles only the tk2dButton component; the object stays visible and its colliders are
	/// unchanged.
	/// </summary>
	void buttonEnableDisable(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <tk2dButton>().enabled = flag;
	}
	
	void meshEnableDisable(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <MeshRenderer> ().enabled = flag;
	}

	void SpriteRendererEnableDisable(string name, bool flag)
	{
		GameObject.Find (name).GetComponent <SpriteRenderer> ().enabled = flag;
	}
}
