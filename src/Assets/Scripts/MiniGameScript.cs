/*
 * Runs a traffic mini game in which the player crosses lanes of looping cars. Start pauses the
 * background music and uses the GameManager flags plantsLoaded and gameEnded to pick one truck
 * sprite and the joystick and scene orientation. It then gives each of eight car slots a random
 * colour sprite, sets up the camera and invokes one of three lane layouts by name. Each layout
 * places the cars and starts a tween cycle in which moveCars and ResetPos call each other, so cars
 * keep crossing until stopped. afterCollision ends the round, and the reload and next handlers
 * leave the scene; most remaining methods look objects up by name with GameObject.Find.
 */
using UnityEngine;
using System.Collections;

public class MiniGameScript : MonoBehaviour {
	/// <summary>
	/// Holds 1 to 3, because Random.Range with int arguments excludes its upper bound; Start turns
	/// it into the method name pattern1, pattern2 or pattern3.
	/// </summary>
	int patternNo;
	int colorNo;
	string myColor;
	/// <summary>
	/// Indexed by Random.Range(0, 3), which gives 0 to 2, so all three colours can be picked and no
	/// index falls outside the array.
	/// </summary>
	string[] myColors = {"blue","green","yellow"};

	void Start () {
		GameObject.Find("bgSound").GetComponent<AudioSource>().Pause();
		// Sends the background to local x -2 at speed 1 while passing in its current y, so it only
		// slides sideways.
		movingWithSpeed("bg",-2,getYPos("bg"),true , 1.0f , "linear", "none");
		// The three flag checks cover every combination exactly once: gameEnded wins, and
		// otherwise plantsLoaded picks between the empty and loaded truck.
		if(!GameManager.Instance.plantsLoaded && !GameManager.Instance.gameEnded)
		{
			changeRotation("Joystick" , 0, 0, 0);
			changeRotation("MiniGame" , 0, 0, 0);
			SpriteRendererEnableDisable("emptyTruck" , true);
			SpriteRendererEnableDisable("loadedTruck" , false);
			SpriteRendererEnableDisable("doubleLoadedTruck" , false);
		}
		if(GameManager.Instance.gameEnded)
		{
			changeRotation("Joystick" , 0, 0, 0);
			changeRotation("MiniGame" , 0, 0, 0);
			SpriteRendererEnableDisable("doubleLoadedTruck" , true);
			SpriteRendererEnableDisable("emptyTruck" , false);
			SpriteRendererEnableDisable("loadedTruck" , false);
		}
		if(GameManager.Instance.plantsLoaded && !GameManager.Instance.gameEnded)
		{
			// A 180 degree turn about x flips the joystick upside down, so it is moved to y -2.95
			// with z kept at 10 by building a full Vector3.
			changeRotation("Joystick" , 180 , 0 , 0);
			GameObject.Find("Joystick").transform.localPosition = new Vector3(getXPos("Joystick") , -2.95f , 10f);
			// Turning 180 about both x and y is the same as a half turn in the screen plane, which
			// reverses the scene for the return trip.
			changeRotation("MiniGame" , 180 , 180 , 0);
			SpriteRendererEnableDisable("emptyTruck" , false);
			SpriteRendererEnableDisable("doubleLoadedTruck" , false);
			SpriteRendererEnableDisable("loadedTruck" , true);
		}
		patternNo = Random.Range(1 , 4);
		Debug.Log(patternNo);
		// i runs from 1 to 8, one per car, and shows the chosen colour child, such as "greenCar5";
		// sprites of the other colours keep whatever state the scene gave them.
		for(int i=1; i < 9; i++)
		{
			colorNo = Random.Range(0 , 3);
			myColor = myColors[colorNo];
			SpriteRendererEnableDisable(myColor+"Car"+i , true);
		}
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1.0f;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		// The 0.001 second delay means the layout runs on a later frame rather than inside Start.
		Invoke("pattern"+patternNo , 0.001f);
	}

	/// <summary>
	/// Cars start at x 3, 11, 19 and 27, 8 units apart, on lanes at y -2.4, -0.85, 1 and 2.6; the
	/// three patterns differ only in which lane each car gets.
	/// </summary>
	void pattern1()
	{
		changePosition("car1",3,-0.85f);
		changePosition("car2",11,-2.4f);
		changePosition("car3",19,-0.85f);
		changePosition("car4",27,-2.4f);
		changePosition("car5",3,2.6f);
		changePosition("car6",11,1);
		changePosition("car7",19,2.6f);
		changePosition("car8",27,1);
		for(int i=1; i < 9; i++)
		{
			moveCars(GameObject.Find("car"+i));
		}
	}
	void pattern2()
	{
		changePosition("car1",3,-2.4f);
		changePosition("car2",11,-2.4f);
		changePosition("car3",19,-0.85f);
		changePosition("car4",27,-2.4f);
		changePosition("car5",3,1);
		changePosition("car6",11,1);
		changePosition("car7",19,2.6f);
		changePosition("car8",27,1);
		for(int i=1; i < 9; i++)
		{
			moveCars(GameObject.Find("car"+i));
		}
	}
	void pattern3()
	{
		changePosition("car1",3,-2.4f);
		changePosition("car2",11,-0.85f);
		changePosition("car3",19,-2.4f);
		changePosition("car4",27,-0.85f);
		changePosition("car5",3,1);
		changePosition("car6",11,2.6f);
		changePosition("car7",19,1);
		changePosition("car8",27,2.6f);
		for(int i=1; i < 9; i++)
		{
			moveCars(GameObject.Find("car"+i));
		}
	}

	/// <summary>
	/// Picks direction by tag. rightCars travel to local x 35.5 at speed 1 and leftCars to -7 at
	/// speed 2. On arrival iTween calls ResetPos on this object with the car as its argument. A car
	/// with neither tag is not moved.
	/// </summary>
	void moveCars(GameObject other)
	{
		
		if(other.tag=="rightCars")
		{
			iTween.MoveTo(other, iTween.Hash("x", 35.5f, "islocal", true, "speed", 1.0f, "easetype", "linear", "oncomplete", "ResetPos", "oncompletetarget", this.gameObject, "oncompleteparams", other));

		}
		if(other.tag=="leftCars")
		{
			iTween.MoveTo(other, iTween.Hash("x", -7f, "islocal", true, "speed", 2f, "easetype", "linear", "oncomplete", "ResetPos", "oncompletetarget", this.gameObject, "oncompleteparams", other));
        }
	}
	/// <summary>
	/// Moves the car to the far edge it entered from and calls moveCars again, which makes the loop
	/// endless. A rightCars car restarts at -7.35, so each later pass covers 42.85 units, about 43
	/// seconds at speed 1. A leftCars car covers 42.5 units in about 21 seconds.
	/// </summary>
	void ResetPos(GameObject car)
	{
		if(car.tag=="rightCars")
		{
			changePosition(car.transform.name , -7.35f,getYPos(car.transform.name));
		}
		if(car.tag=="leftCars")
		{
			changePosition(car.transform.name , 35.5f, getYPos(car.transform.name));
		}
		moveCars(car);
	}

	/// <summary>
	/// Handles both a crash and a finished run, as chosen by GameManager.isFinished. Either way it
	/// stops the background tween and traffic sounds, disables both joystick controls and shrinks
	/// the joystick to zero scale.
	/// </summary>
	public void afterCollision()
	{
		if(GameManager.Instance.isFinished)
		{
			Debug.Log("Finished");
		}
		stopItween("bg");
		stopSound("traffic_s");
		stopSound("car_s");
		GameObject.Find("goUp").GetComponent<JoystickControls>().enabled = false;
		GameObject.Find("goDown").GetComponent<JoystickControls>().enabled = false;
		changeScaleToZero("Joystick");
		if(!GameManager.Instance.isFinished)
		{
			playSound("crash_s");
			// Slides both buttons to local y 1 over one second while keeping their x.
			movingWithTime("reloadBtn", getXPos("reloadBtn"),1,true,1f,"easeOutBack","none");
			movingWithTime("nextBtn", getXPos("nextBtn"),1,true,1f,"easeOutBack","none");
		}
		if(GameManager.Instance.isFinished)
		{
			// The cars are hidden by zero scale while their looping tweens keep running.
			for(int i=1; i < 9; i++)
			{
				changeScaleToZero("car"+i);
			}
			movingWithSpeed("emptyTruck",50,getYPos("emptyTruck"),true,2f,"linear","none");
			// The one-second delay lets the truck start driving off before the buttons appear.
			movingWithDelayedTime("reloadBtn", getXPos("reloadBtn"),1,true,1f,1f,"easeOutBack","none");
			movingWithDelayedTime("nextBtn", getXPos("nextBtn"),1,true,1f,1f,"easeOutBack","none");
		}
		StartCoroutine(afterCollisionAction());
	}
	/// <summary>
	/// Delays button activation until the entry motion is done: 1.3 seconds after a crash and 3.3
	/// seconds after a finish, since the celebration adds a 2 second wait. The press effect is
	/// added 0.3 seconds before the buttons are enabled.
	/// </summary>
	IEnumerator afterCollisionAction()
	{
		if(GameManager.Instance.isFinished)
		{
			playSound("tada");
			playSound("drumBeat");
			playParticle("stars");
			yield return new WaitForSeconds(2);
			playSound("celebration");
		}
		yield return new WaitForSeconds(1);
		addBtnEffect("reloadBtn");
		addBtnEffect("nextBtn");
		yield return new WaitForSeconds(0.3f);
		buttonEnableDisable("reloadBtn",true);
		buttonEnableDisable("nextBtn",true);
	}

	/// <summary>
	/// Clears isFinished before the scene reloads, then disables both buttons so neither can be
	/// pressed during the half-second wait. The background music paused in Start is not resumed
	/// here.
	/// </summary>
	void reloadFunction()
	{
		GameManager.Instance.isFinished = false;
		playSound("play_s");
		buttonEnableDisable("reloadBtn",false);
		buttonEnableDisable("nextBtn",false);
		Invoke("reloadAction",0.5f);
	}
	void reloadAction()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Unlike reloadFunction, this resumes the background music that Start paused.
	/// </summary>
	void nextFunction()
	{
		GameManager.Instance.isFinished = false;
		GameObject.Find("bgSound").GetComponent<AudioSource>().Play();
		playSound("btnSound");
		buttonEnableDisable("reloadBtn",false);
		buttonEnableDisable("nextBtn",false);
		Invoke("nextAction",0.5f);
	}
	/// <summary>
	/// Uses the same flag tests as Start to pick the next scene index: 11, 14 or 19. gameEnded
	/// takes priority.
	/// </summary>
	void nextAction()
	{
		Debug.Log("Next");
		if(!GameManager.Instance.plantsLoaded && !GameManager.Instance.gameEnded)
		{
			Application.LoadLevel(11);
		}
		if(GameManager.Instance.plantsLoaded && !GameManager.Instance.gameEnded)
		{
			Application.LoadLevel(14);
		}
		if(GameManager.Instance.gameEnded)
		{
			Application.LoadLevel(19);
		}
	}

	void Update () {
		
	}

	// ------------------  FUNCTIONS LISTING -------------------- //

	float minX(string name)
	{
		// Renderer bounds are in world space, unlike getXPos and getYPos, which read local
		// position.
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
	void enableDisableBC(string name , bool flag)
	{
		GameObject.Find(name).GetComponent<BoxCollider>().enabled = flag;
	}
	void enableDisableBC2D(string name , bool flag)
	{
		GameObject.Find(name).GetComponent<BoxCollider2D>().enabled = flag;
	}
	void destroyBtn(string Oname)
	{
		Destroy(GameObject.Find(Oname).GetComponent<tk2dButton>());
	}
	void changeScaleToZero(string name)
	{
		// The Vector2 converts to a Vector3 with z 0, so the z scale is zeroed as well.
		GameObject.Find(name).transform.localScale = new Vector2(0 , 0);
	}
	void changeScaleToOne(string name)
	{
		GameObject.Find(name).transform.localScale = new Vector2(1 , 1);
	}
	void addBtnEffect(string name)
	{
		GameObject.Find(name).AddComponent<ButtonEffect>();
	}
	void enableDisableCC(string name , bool flag)
	{
		GameObject.Find(name).GetComponent<CapsuleCollider>().enabled = flag;
	}
	void enableDisablePC(string name , bool flag)
	{
		GameObject.Find(name).GetComponent<PolygonCollider2D>().enabled = flag;
	}
	void moveOnPathTime(string nameOfGameObject , string pathName , float t , string easetype , string looptype )
	{
		// Looks up an iTweenPath by name; moveOnPathSpeed differs only in giving a speed instead
		// of a duration.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path", iTweenPath.GetPath(pathName), "time", t, "easetype", easetype , "looptype", looptype));
	}
	void moveOnPathSpeed(string nameOfGameObject , string pathName , float v , string easetype , string looptype )
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path", iTweenPath.GetPath(pathName), "speed", v, "easetype", easetype , "looptype", looptype));
	}
	
	void destroyButton(string name)
	{
		Destroy(GameObject.Find(name).GetComponent<tk2dButton>());
	}
	void changeText(string name , string text)
	{
		GameObject.Find(name).GetComponent<tk2dTextMesh>().text = text;
	}
	void changeSpriteOrder(string name, int order)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer>().sortingOrder = order;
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
		Destroy(GameObject.Find(name).GetComponent<BoxCollider>());
	}
	void destroyBC2D(string name)
	{
		Destroy(GameObject.Find(name).GetComponent<BoxCollider2D>());
	}
	void destroyGOdrag(GameObject other)
	{
		Destroy(other.GetComponent<wfgDrag>());
	}
	void destroyGOscaleBtnEffect(GameObject other)
	{
		Destroy(other.GetComponent<ScaleBtnEffect>());
	}	
	void destroyScaleBtn(string name)
	{
		Destroy(GameObject.Find(name).GetComponent<ScaleBtnEffect>());
	}
	void changeScaleOfGameObject(GameObject other, float xVal , float yVal)
	{
		other.transform.localScale = new Vector2(xVal , yVal);
	}
	void destroyGameObject(string name)
	{
		Destroy(GameObject.Find(name));
	}
	void changeParentToNull(string name)
	{
		GameObject.Find(name).transform.parent = null;
	}
	void changeParent(string child , string parent)
	{
		GameObject.Find(child).transform.parent = GameObject.Find(parent).transform;
	}
	float getAlpha(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}
	float getAlphaSprite(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;
	}
	float getXPos(string name)
	{
		return GameObject.Find(name).transform.localPosition.x;
	}
	float getXScale(string name)
	{
		return GameObject.Find(name).transform.localScale.x;
	}
	float getYPos(string name)
	{
		return GameObject.Find(name).transform.localPosition.y;
	}	
	float getYScale(string name)
	{
		return GameObject.Find(name).transform.localScale.y;
	}

	void changeSortingOrder(string name , int order)
	{
		GameObject.Find(name).GetComponent<Renderer>().sortingOrder = order;
	}
	void changeColor(string name , float r , float g , float b , float a)
	{
		GameObject.Find(name).GetComponent<tk2dSprite>().color = new Color(r , g , b , a);
	}
	void changeColorSprite(string name , float r , float g , float b , float a)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer>().color = new Color(r , g , b , a);
	}
	void stopItween(string name)
	{
		// iTween.Stop halts every tween on that object, not just one move.
		iTween.Stop(GameObject.Find(name));
	}
	void addScaleBtn(string name)
	{
		GameObject.Find(name).AddComponent<ScaleBtnEffect>();
	}
	void addDrag(string name)
	{
		GameObject.Find(name).AddComponent<wfgDrag>();
	}
	void changeRotation(string name , float xRot, float yRot , float zRot)
	{
		// Sets an absolute local rotation, while addRotation turns relative to the current one.
		GameObject.Find(name).transform.localRotation = Quaternion.Euler(xRot , yRot , zRot);
	}
	void   addRotation(string name , float xRot, float yRot , float zRot)
	{
		GameObject.Find(name).transform.Rotate(new Vector3(xRot , yRot , zRot));
	}
	void changeScale(string name , float xVal , float yVal)
	{
		GameObject.Find(name).transform.localScale = new Vector2(xVal , yVal);
	}
	void changePosition(string name , float xPos , float yPos)
	{
		// Passing a Vector2 sets local z to 0, so any depth the object had is lost; Start builds a
		// Vector3 for the joystick to keep z 10.
		GameObject.Find(name).transform.localPosition = new Vector2(xPos , yPos);
	}

	void playSound(string name)
	{
		GameObject.Find(name).GetComponent<AudioSource>().Play();
	}
	void stopSound(string name)
	{
		GameObject.Find(name).GetComponent<AudioSource>().Stop();
	}
	void playParticle(string name)
	{
		GameObject.Find(name).GetComponent<ParticleSystem>().Play();
	}
	void stopParticle(string name)
	{
		GameObject.Find(name).GetComponent<ParticleSystem>().Stop();
	}

	/// <summary>
	/// The speed variants use a fixed rate, so travel time grows with distance. The time variants
	/// fix the duration instead. A delay is the wait before the move starts.
	/// </summary>
	void movingWithDelayedSpeed(string nameOfGameObject , float xPos , float yPos , bool local, float v , float dt , string easetype , string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xPos,"y",yPos,"islocal",local,"speed",v,"delay",dt,"easetype",easetype,"looptype",looptype));
	}

	void movingWithSpeed(string nameOfGameObject , float xPos , float yPos , bool local, float v , string easetype , string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xPos,"y",yPos,"islocal",local,"speed",v,"easetype",easetype,"looptype",looptype));
	}

	void movingWithDelayedTime(string nameOfGameObject , float xPos , float yPos , bool local, float t, float dt , string easetype , string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xPos,"y",yPos,"islocal",local,"time",t,"delay",dt,"easetype",easetype,"looptype",looptype));
	}
	void movingWithTime(string nameOfGameObject , float xPos , float yPos , bool local, float t, string easetype , string looptype)
	{
		iTween.MoveTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xPos,"y",yPos,"islocal",local,"time",t,"easetype",easetype,"looptype",looptype));
	}
	void scalingWithTime(string nameOfGameObject , float xVal , float yVal, bool local, float t, string easetype , string looptype)
	{
		// Scales toward the given x and y over time t; z scale is not set here.
		iTween.ScaleTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xVal,"y",yVal,"islocal",local,"time",t,"easetype",easetype,"looptype",looptype));
	}
	void rotateWithTime(string nameOfGameObject , float xRot , float yRot ,float zRot , bool local, float t, string easetype , string looptype)
	{
		iTween.RotateTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xRot,"y",yRot,"z",zRot,"islocal",local,"time",t,"easetype",easetype,"looptype",looptype));
	}
	void rotateWithSpeed(string nameOfGameObject , float xRot , float yRot ,float zRot , bool local, float v, string easetype , string looptype)
	{
		iTween.RotateTo(GameObject.Find(nameOfGameObject) , iTween.Hash("x",xRot,"y",yRot,"z",zRot,"islocal",local,"speed",v,"easetype",easetype,"looptype",looptype));
	}

	void buttonEnableDisable(string name , bool flag)
	{
		// Turns only the tk2dButton component on or off; the object stays visible.
		GameObject.Find(name).GetComponent<tk2dButton>().enabled = flag;
	}

	void meshEnableDisable(string name , bool flag)
	{
		GameObject.Find(name).GetComponent<MeshRenderer>().enabled = flag;
	}

	void SpriteRendererEnableDisable(string name , bool flag)
	{
		// Hides or shows a sprite without deactivating its object, so its scripts and colliders
		// keep running.
		GameObject.Find(name).GetComponent<SpriteRenderer>().enabled = flag;
	}
}
