/*
 * Runs a melon-packing scene: a row of nine numbered melons rides a conveyor into view, and the
 * player drags them one at a time into three boxes of three. Start scales the row up, spins the
 * eight gears and sets up the camera, then main moves the row in, stops the conveyor and makes
 * melon 1 draggable. melonsInBox is the public entry for a dropped melon; it starts
 * melonInBoxAction, which places the melon by the shared GameManager.Instance.melonCount. Every
 * third drop closes the full box, swaps in the next one and advances the row, and the ninth
 * reveals the next button. next then loads scene 20 after a short delay.
 */
using UnityEngine;
using System.Collections;

public class MelonPackingScript : MonoBehaviour {

	/// <summary>
	/// Shape name read from GameManager; only "circular", "heart" and "square" choose a landing
	/// height in melonInBoxAction.
	/// </summary>
	string shape;
	/// <summary>
	/// Name of the melon row, also used as the prefix of each melon's name (row "cm" gives melons
	/// "cm1" to "cm9").
	/// </summary>
	string newName;

	// Use this for initialization
	void Start () {

		shape = GameManager.Instance.shape;

		// shape[0] is a char, and char plus string concatenates, so "heart" gives "hm". An empty
		// shape would throw here.
		newName = shape[0] + "m";
		// Sets the row's scale to 1 so it shows before it moves in.
		changeScaleToOne (newName);

		// i runs from 1 to 8, so gear1 to gear8 start looping rotations. main and the box swaps
		// pause and resume them to match the conveyor.
		for(int i = 1;i < 9;i++)
			rotateWithSpeed("gear"+i,0,0,-3000,true,200,"linear","loop");

		// Fixes the camera zoom at 1 and stretches the view to fill the screen.
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1;
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		StartCoroutine (main ());
	}

	IEnumerator main()
	{
		// Resets the shared counter to 1 at scene start, so later drops always count from the
		// first melon.
		yield return new WaitForSeconds (1);

		GameManager.Instance.melonCount = 1;
		// Slides the row to local x 0 over 2 seconds and keeps its y; the 2-second wait that
		// follows lets the move finish before the conveyor stops.
		movingWithTime(newName,0,getYPos(newName),true,2,"linear","none");
		yield return new WaitForSeconds (2);

		stopSound ("escalatorSound");
		// Removing railScript stops the rail; the box swaps add it back while the row moves.
		// Showing only rail1 leaves the rail on one fixed frame.
		Destroy (GameObject.Find ("rail1").GetComponent<railScript> ());

		SpriteRendererEnableDisable ("rail1", true);
		SpriteRendererEnableDisable ("rail2", false);
		SpriteRendererEnableDisable ("rail3", false);

		for(int i = 1;i < 9;i++)
			iTween.Pause(GameObject.Find("gear"+i));

		yield return new WaitForSeconds (0.3f);
		playSound ("guide_s1");

		yield return new WaitForSeconds (1.5f);
		// Only the current melon gets the scale effect and drag, so the player can move just one
		// melon at a time, starting with newName+"1".
		addScaleBtn(newName+GameManager.Instance.melonCount);
		addDrag (newName + GameManager.Instance.melonCount);
	}

	/// <summary>
	/// Handles a melon dropped into the box: it removes the melon's BoxCollider2D, hides the hand,
	/// then runs the placing and scoring sequence.
	/// </summary>
	public void melonsInBox(string melon)
	{
		playSound ("mouse_l");
		destroyBC2D (melon);
		SpriteRendererEnableDisable ("hand", false);
		StartCoroutine (melonInBoxAction (melon));
	}

	IEnumerator melonInBoxAction(string other)
	{
		yield return new WaitForSeconds (0.2f);
		playSound("drop_s");

		// The slot follows the count in a repeating pattern of three: counts 1, 4 and 7 land at
		// 2.5, counts 2, 5 and 8 at 2.9, and counts 3, 6 and 9 at 3.4, each minus the row's local
		// x. For example, after the first box the row sits at 2.7, so melon 5 goes to local x 0.2.
		// The middle slot uses sorting order 8 so it draws over its neighbours at 7.
		if(shape == "circular")
		{
			if(GameManager.Instance.melonCount == 1 || GameManager.Instance.melonCount == 4 || GameManager.Instance.melonCount == 7)
			{
				changeSpriteOrder(other,7);
				movingWithTime(other,2.5f - getXPos(newName),-0.8f,true,0.5f,"easeOutBounce","none");
			}

			else if(GameManager.Instance.melonCount == 2 || GameManager.Instance.melonCount == 5 || GameManager.Instance.melonCount == 8)
			{
				changeSpriteOrder(other,8);
				movingWithTime(other,2.9f - getXPos(newName),-0.8f,true,0.5f,"easeOutBounce","none");
			}

			else if(GameManager.Instance.melonCount == 3 || GameManager.Instance.melonCount == 6 || GameManager.Instance.melonCount == 9)
			{
				changeSpriteOrder(other,7);
				movingWithTime(other,3.4f - getXPos(newName),-0.8f,true,0.5f,"easeOutBounce","none");
			}
		}

		// Heart melons land at y 0.1 instead of the circular -0.8.
		if(shape == "heart")
		{
			if(GameManager.Instance.melonCount == 1 || GameManager.Instance.melonCount == 4 || GameManager.Instance.melonCount == 7)
			{
				changeSpriteOrder(other,7);
				movingWithTime(other,2.5f - getXPos(newName),0.1f,true,0.5f,"easeOutBounce","none");
			}

			else if(GameManager.Instance.melonCount == 2 || GameManager.Instance.melonCount == 5 || GameManager.Instance.melonCount == 8)
			{
				changeSpriteOrder(other,8);
				movingWithTime(other,2.9f - getXPos(newName),0.1f,true,0.5f,"easeOutBounce","none");
			}

			else if(GameManager.Instance.melonCount == 3 || GameManager.Instance.melonCount == 6 || GameManager.Instance.melonCount == 9)
			{
				changeSpriteOrder(other,7);
				movingWithTime(other,3.4f - getXPos(newName),0.1f,true,0.5f,"easeOutBounce","none");
			}
		}

		// Square melons land at y 0.2 in the outer slots and 0.1 in the middle slot. A count
		// outside 1 to 9 matches no branch in any shape, and the melon stays where it was dropped.
		if(shape == "square")
		{
			if(GameManager.Instance.melonCount == 1 || GameManager.Instance.melonCount == 4 || GameManager.Instance.melonCount == 7)
			{
				changeSpriteOrder(other,7);
				movingWithTime(other,2.5f - getXPos(newName),0.2f,true,0.5f,"easeOutBounce","none");
			}
			
			else if(GameManager.Instance.melonCount == 2 || GameManager.Instance.melonCount == 5 || GameManager.Instance.melonCount == 8)
			{
				changeSpriteOrder(other,8);
				movingWithTime(other,2.9f - getXPos(newName),0.1f,true,0.5f,"easeOutBounce","none");
			}
			
			else if(GameManager.Instance.melonCount == 3 || GameManager.Instance.melonCount == 6 || GameManager.Instance.melonCount == 9)
			{
				changeSpriteOrder(other,7);
				movingWithTime(other,3.4f - getXPos(newName),0.2f,true,0.5f,"easeOutBounce","none");
			}
		}

		// Waits for the 0.5-second bounce to end before the praise sound.
		yield return new WaitForSeconds (0.5f);

		// The praise sound depends on the count: "great" for 1 and 7, "yay" for 2 and 8, "victory"
		// for 3 and 9, and a unique sound for each of 4, 5 and 6.
		if(GameManager.Instance.melonCount == 1 ||GameManager.Instance.melonCount == 7)
			playSound("great");

		if(GameManager.Instance.melonCount == 2 ||GameManager.Instance.melonCount == 8)
			playSound("yay");

		if(GameManager.Instance.melonCount == 3 ||GameManager.Instance.melonCount == 9)
			playSound("victory");

		if(GameManager.Instance.melonCount == 4)
			playSound("welldone");
		
		if(GameManager.Instance.melonCount == 5)
			playSound("veryNice");
		
		if(GameManager.Instance.melonCount == 6)
			playSound("goodJob");



		// Plays on every drop, after the count-specific praise.
		playSound("task_s");
		playParticle("task_p");

		yield return new WaitForSeconds (0.5f);

		// Third melon: close box 1 and destroy melons 1 to 3, then swap box 2 in. After that the
		// conveyor runs for 2 seconds to carry the row to local x 2.7, which lines up the next
		// melons.
		if(GameManager.Instance.melonCount == 3)
		{
			playSound("drumBeat");
			yield return new WaitForSeconds (0.5f);

			// The open box is hidden by scaling it to zero, and the closed sprite is shown in its
			// place.
			changeScaleToZero("openBox1");
			SpriteRendererEnableDisable("closedBox1",true);

			destroyGameObject(newName+1);
			destroyGameObject(newName+2);
			destroyGameObject(newName+3);

			yield return new WaitForSeconds (0.5f);

			changeScaleToOne("Box2");
			playSound("swish");
			// Box 1 slides out to x 5 with easeInBack. After 0.5 seconds Box2, already scaled up,
			// eases in to the origin and Box1 is scaled to zero.
			movingWithTime("Box1",5,getYPos("Box1"),true,0.5f,"easeInBack","none");

			yield return new WaitForSeconds (0.5f);

			playSound("swish");
			movingWithTime("Box2",0,0,true,0.5f,"easeOutBack","none");
			changeScaleToZero("Box1");


			yield return new WaitForSeconds (0.5f);

			playSound("escalatorSound");
			// Re-adding railScript and resuming the gears restarts the conveyor only while the row
			// moves; both are stopped again after the 2-second wait.
			GameObject.Find ("rail1").AddComponent<railScript> ();

			for(int i = 1;i < 9;i++)
				iTween.Resume(GameObject.Find("gear"+i));
	
			movingWithTime(newName,2.7f,getYPos(newName),true,2,"linear","none");
			yield return new WaitForSeconds (2);
			
			for(int i = 1;i < 9;i++)
				iTween.Pause(GameObject.Find("gear"+i));

			Destroy (GameObject.Find ("rail1").GetComponent<railScript> ());

			SpriteRendererEnableDisable ("rail1", true);
			SpriteRendererEnableDisable ("rail2", false);
			SpriteRendererEnableDisable ("rail3", false);

			stopSound("escalatorSound");

		}

		// Sixth melon: the same sequence with box 2 closed and box 3 brought in. The row moves to
		// 5.4, which is 2.7 further.
		if(GameManager.Instance.melonCount == 6)
		{
			playSound("drumBeat");
			yield return new WaitForSeconds (0.5f);
			
			changeScaleToZero("openBox2");
			SpriteRendererEnableDisable("closedBox2",true);
			
			destroyGameObject(newName+4);
			destroyGameObject(newName+5);
			destroyGameObject(newName+6);
			
			yield return new WaitForSeconds (0.5f);
			
			changeScaleToOne("Box3");
			playSound("swish");
			movingWithTime("Box2",5,getYPos("Box2"),true,0.5f,"easeInBack","none");
			
			yield return new WaitForSeconds (0.5f);
			
			playSound("swish");
			movingWithTime("Box3",0,0,true,0.5f,"easeOutBack","none");
			changeScaleToZero("Box2");
			
			
			yield return new WaitForSeconds (0.5f);
			
			playSound("escalatorSound");
			GameObject.Find ("rail1").AddComponent<railScript> ();
			
			for(int i = 1;i < 9;i++)
				iTween.Resume(GameObject.Find("gear"+i));
			
			movingWithTime(newName,5.4f,getYPos(newName),true,2,"linear","none");
			yield return new WaitForSeconds (2);
			
			for(int i = 1;i < 9;i++)
				iTween.Pause(GameObject.Find("gear"+i));
			
			Destroy (GameObject.Find ("rail1").GetComponent<railScript> ());
			
			SpriteRendererEnableDisable ("rail1", true);
			SpriteRendererEnableDisable ("rail2", false);
			SpriteRendererEnableDisable ("rail3", false);

			stopSound("escalatorSound");
		}


		// Ninth melon: box 3 closes and leaves, and no new box comes in. The celebration plays,
		// then the next button slides to (3.8, 1.2). The button is enabled only after its 1-second
		// move ends.
		if(GameManager.Instance.melonCount == 9)
		{	
			playSound("drumBeat");
			yield return new WaitForSeconds (0.5f);
			
			changeScaleToZero("openBox3");
			SpriteRendererEnableDisable("closedBox3",true);
			
			destroyGameObject(newName+7);
			destroyGameObject(newName+8);
			destroyGameObject(newName+9);
			
			yield return new WaitForSeconds (0.5f);
			
			playSound("swish");
			movingWithTime("Box3",5,getYPos("Box3"),true,0.5f,"easeInBack","none");
			
			yield return new WaitForSeconds (0.5f);
			changeScaleToZero("Box3");

			yield return new WaitForSeconds (0.5f);

			playSound ("tada");
			playSound ("drumBeat");
			playParticle ("stars");
			yield return new WaitForSeconds(2);
			playSound ("celebration");
			yield return new WaitForSeconds(1);
			playSound ("swish");
			movingWithTime ("nextBtn", 3.8f, 1.2f, true, 1, "easeOutBack", "none");
			yield return new WaitForSeconds(1);
			buttonEnableDisable ("nextBtn", true);
			GameObject.Find("nextBtn").AddComponent<LeftArrowEffect>();
		}
		
		
		// Runs after any box swap above, so the next melon becomes draggable only once the
		// conveyor has stopped. At 9 the counter stays put and no melon is added; for example,
		// count 3 becomes 4 and newName+"4" gets the drag.
		if(GameManager.Instance.melonCount < 9)
		{
			GameManager.Instance.melonCount++;
			
			addScaleBtn(newName+GameManager.Instance.melonCount);
			addDrag(newName+GameManager.Instance.melonCount);
			
			Debug.Log ("InHere");
		}
	}

	void next()
	{
		// Stores 18 as the next level, then loads scene index 20. The 0.5-second Invoke lets the
		// button sound start before the scene changes.
		GameManager.Instance.nextLevel = 18;
		playSound ("btnSound");
		Invoke ("nextAction", 0.5f);
	}

	void nextAction()
	{
		Debug.Log ("Next");
		Application.LoadLevel (20);
	}
	// Update is called once per frame
	void Update () {
	
	}


	#region Common Functions
	/// <summary>
	/// Each helper below looks up its object by name with GameObject.Find; a missing object or
	/// component makes it throw a NullReferenceException. minX, minY, maxX and maxY read the
	/// world-space renderer bounds.
	/// </summary>
	float minX(string name)
	{
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.min.x;
	}
	
	float minY(string name)
	{
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.min.y;
	}
	
	float maxX(string name)
	{
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.max.x;
	}
	
	float maxY(string name)
	{
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.max.y;
	}
	
	void addDownArrow(string name)
	{
		GameObject.Find (name).AddComponent<DownArrowEffect> ();
	}
	
	void enableDisableBC(string name,bool flag)
	{
		GameObject.Find (name).GetComponent<BoxCollider> ().enabled = flag;
	}
	
	void enableDisableBC2D(string name,bool flag)
	{
		GameObject.Find (name).GetComponent<BoxCollider2D> ().enabled = flag;
	}
	
	void destroyBtn(string Oname)
	{
		Destroy (GameObject.Find (Oname).GetComponent<tk2dButton> ());
	}
	
	void changeScaleToZero(string name)
	{
		// A Vector2 assigned to localScale becomes a Vector3 with z 0, and the same holds in
		// changeScaleToOne, changeScale and changePosition.
		GameObject.Find (name).transform.localScale = new Vector2 (0,0);
	}
	
	void changeScaleToOne(string name)
	{
		GameObject.Find (name).transform.localScale = new Vector2 (1,1);
	}
	
	void addBtnEffect(string name)
	{
		GameObject.Find (name).AddComponent<ButtonEffect> ();
	}
	
	void enableDisableCC(string name,bool flag)
	{
		GameObject.Find (name).GetComponent<CapsuleCollider> ().enabled = flag;
	}
	
	void enableDisablePC(string name,bool flag)
	{
		GameObject.Find (name).GetComponent<PolygonCollider2D> ().enabled = flag;
	}
	
	void moveOnPathTime(string nameOfGameObject,string pathName,float t,string easetype,string looptype)
	{
		// Follows a named iTweenPath over a fixed time; moveOnPathSpeed uses a speed instead, so
		// its duration depends on the path length.
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path",iTweenPath.GetPath (pathName), "time", t,"easetype", easetype, "looptype", looptype));
	}
	
	void moveOnPathSpeed(string nameOfGameObject,string pathName,float v,string easetype,string looptype)
	{
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path",iTweenPath.GetPath (pathName), "speed", v,"easetype", easetype, "looptype", looptype));
	}
	
	
	void destroyButton(string name)
	{
		Destroy (GameObject.Find (name).GetComponent<tk2dButton>());
	}
	
	void changeText(string name,string text)
	{
		GameObject.Find (name).GetComponent<tk2dTextMesh> ().text = text;
	}
	
	void changeSpriteOrder(string name,int order)
	{
		GameObject.Find (name).GetComponent<SpriteRenderer> ().sortingOrder = order;
	}
	
	void addBC2D(string name)
	{
		GameObject.Find (name).AddComponent<BoxCollider2D> ();
	}
	
	void addRB2D(string name)
	{
		GameObject.Find (name).AddComponent<Rigidbody2D> ();
	}
	
	void destroyBC(string name)
	{
		Destroy (GameObject.Find (name).GetComponent<BoxCollider> ());
	}
	
	void destroyBC2D(string name)
	{
		Destroy (GameObject.Find (name).GetComponent<BoxCollider2D> ());
	}

	void destroyGOdrag(GameObject other)
	{
		Destroy (other.GetComponent<wfgDrag> ());
	}

	void destroyGOscaleBtnEffect(GameObject other)
	{
		Destroy (other.GetComponent<ScaleBtnEffect> ());
	}
	
	void destroyScaleBtn(string name)
	{
		Destroy (GameObject.Find (name).GetComponent<ScaleBtnEffect> ());
	}

	void changeScaleOfGameObject(GameObject other,float xVal,float yVal)
	{
		other.transform.localScale = new Vector2 (xVal,yVal);
	}
	
	void destroyGameObject(string name)
	{
		Destroy (GameObject.Find (name));
	}
	
	void changeParentToNull(string name)
	{
		GameObject.Find (name).transform.parent = null;
	}
	
	void changeParent(string child,string parent)
	{
		GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
	}
	
	float getAlpha(string name)
	{
		return (GameObject.Find (name).GetComponent<tk2dSprite> ().color.a);
	}
	
	float getAlphaSprite(string name)
	{
		return (GameObject.Find (name).GetComponent<SpriteRenderer> ().color.a);
	}
	
	float getXPos(string name)
	{
		return (GameObject.Find (name).transform.localPosition.x);
	}
	
	float getXScale(string name)
	{
		return (GameObject.Find (name).transform.localScale.x);
	}
	
	float getYPos(string name)
	{
		return (GameObject.Find (name).transform.localPosition.y);
	}
	
	float getYScale(string name)
	{
		return (GameObject.Find (name).transform.localScale.y);
	}
	
	void changeSortingOrder(string name,int order)
	{
		GameObject.Find (name).GetComponent<Renderer> ().sortingOrder = order;
	}
	
	void changeColor(string name,float r,float g,float b,float a)
	{
		GameObject.Find (name).GetComponent<tk2dSprite> ().color = new Color (r, g, b, a);
	}
	
	void changeColorSprite(string name,float r,float g,float b,float a)
	{
		GameObject.Find (name).GetComponent<SpriteRenderer> ().color = new Color (r, g, b, a);
	}
	
	void stopItween(string name)
	{
		iTween.Stop (GameObject.Find (name));
	}
	
	void addScaleBtn(string name)
	{
		GameObject.Find(name).AddComponent<ScaleBtnEffect>();
	}
	
	void addDrag(string name)
	{
		GameObject.Find(name).AddComponent<wfgDrag>();
	}
	
	void changeRotation(string name,float xRot,float yRot,float zRot)
	{
		GameObject.Find (name).transform.localRotation = Quaternion.Euler (xRot, yRot, zRot);
	}
	
	void addRotation(string name,float xRot,float yRot,float zRot)
	{
		GameObject.Find (name).transform.Rotate(new Vector3(xRot,yRot,zRot));
	}
	
	void changeScale(string name,float xVal,float yVal)
	{
		GameObject.Find (name).transform.localScale = new Vector2 (xVal,yVal);
	}
	
	void changePosition(string name,float xPos,float yPos)
	{
		GameObject.Find (name).transform.localPosition = new Vector2 (xPos,yPos);
	}
	
	/// <summary>
	/// Each sound is an AudioSource on its own named object, so the name passed in is the object's
	/// name.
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
	
	void stopParticle (string name)
	{
		GameObject.Find (name).GetComponent<ParticleSystem> ().Stop ();
	}
	
	
	/// <summary>
	/// Same as movingWithSpeed, but the tween starts after dt seconds.
	/// </summary>
	void movingWithDelayedSpeed(string nameOfGameObject,float xPos, float yPos, bool local,float v,float dt,string easetype,string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xPos,"y", yPos,"islocal",local, "speed", v,"delay", dt,"easetype", easetype,"looptype",looptype));
	}
	
	void movingWithSpeed(string nameOfGameObject,float xPos, float yPos, bool local,float v,string easetype,string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xPos,"y", yPos,"islocal",local, "speed", v,"easetype", easetype,"looptype",looptype));
	}
	
	void movingWithDelayedTime(string nameOfGameObject,float xPos, float yPos, bool local,float t, float dt,string easetype,string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xPos,"y", yPos,"islocal",local, "time", t,"delay", dt,"easetype", easetype,"looptype", looptype));
	}
	
	void movingWithTime(string nameOfGameObject,float xPos, float yPos, bool local,float t,string easetype,string looptype)
	{
		// Used for every move in this scene. With local true, the x and y targets are in parent
		// space, and the move lasts t seconds whatever the distance.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xPos,"y", yPos,"islocal",local, "time", t,"easetype", easetype,"looptype", looptype));
	}
	
	void scalingWithTime(string nameOfGameObject,float xVal, float yVal, bool local,float t,string easetype,string looptype)
	{
		iTween.ScaleTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xVal,"y", yVal,"islocal",local, "time", t,"easetype", easetype,"looptype", looptype));
	}
	
	void rotateWithTime(string nameOfGameObject,float xRot, float yRot, float zRot, bool local,float t,string easetype,string looptype)
	{
		iTween.RotateTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xRot,"y", yRot, "z", zRot, "islocal",local, "time", t,"easetype", easetype,"looptype", looptype));
	}
	
	/// <summary>
	/// Rotates toward the given Euler angles at speed v. With "loop", the gears in Start repeat
	/// their turn toward z -3000.
	/// </summary>
	void rotateWithSpeed(string nameOfGameObject,float xRot, float yRot, float zRot, bool local,float v,string easetype,string looptype)
	{
		iTween.RotateTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xRot,"y", yRot, "z", zRot, "islocal", local,"speed", v,"easetype", easetype,"looptype", looptype));
	}
	
	void buttonEnableDisable(string name,bool flag)
	{
		GameObject.Find (name).GetComponent<tk2dButton> ().enabled = flag;
	}
	
	void meshEnableDisable(string name,bool flag)
	{
		GameObject.Find (name).GetComponent<MeshRenderer> ().enabled = flag;
	}
	
	void SpriteRendererEnableDisable(string name,bool flag)
	{
		// Hides or shows the sprite without disabling the object, so its scripts and tweens keep
		// running.
		GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled = flag;
	}
	#endregion
}
