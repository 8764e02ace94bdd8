/*
 * When a collider tagged "melons" enters this object's 2D trigger, the melon is taken out of
 * player control, snapped to a fixed local height and handed to the MelonUnloading object's
 * moveAway by name. The height depends on GameManager.Instance.shape. The rest of the class is
 * small helpers: each finds a GameObject by name with GameObject.Find, then changes one component
 * or transform, or starts an iTween animation. If no object has that name, Find returns null and
 * the next member access throws a NullReferenceException.
 */
using UnityEngine;


public class unloadingCollision : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
	
	}


	// Melon going on truck
	void OnTriggerEnter2D(Collider2D other) 
	{

		// Only melon-tagged colliders are handled; anything else entering the trigger is ignored.
		if(other.gameObject.tag=="melons")
		{
			// Needs a scene object named "hand" with a SpriteRenderer; hiding it happens on every
			// melon arrival.
			SpriteRendererEnableDisable ("hand", false);
			// Stops the melon's running tween before its position is set below. Otherwise iTween
			// would keep moving it each frame and override the snap. The melon is looked up again
			// by its name here.
			stopItween(other.gameObject.name);
			// Works on the collider's own object, with no name lookup, and removes the drag
			// component so the player can no longer move the melon.
			destroyGOdrag(other.gameObject);
			destroyScaleBtn(other.gameObject.name);
			// Turning the collider off stops further trigger callbacks for this melon, so the
			// steps above run once per melon.
			other.enabled = false;

				// The x position is kept and only y is replaced. A shape of "square" gives y 0.8
				// and any other value gives 0.5, e.g. local (1.2, 3) becomes (1.2, 0.5). Assigning
				// a Vector2 also sets local z to 0.
				if(GameManager.Instance.shape != "square")
				{
					changePosition(other.gameObject.name, other.gameObject.transform.localPosition.x, 0.5f);
				}
				else if(GameManager.Instance.shape == "square")
				{
					changePosition(other.gameObject.name, other.gameObject.transform.localPosition.x, 0.8f);
				}

			// The MelonUnloading object is found again on every trigger, and only the melon's name
			// is passed on.
			GameObject.Find("MelonUnloading").GetComponent<MelonUnloadingScript>().moveAway(other.gameObject.name);
			
			
		}// melon if done
		
	}// OnTriggerEnter2D


	//get the min x of bounds
	float minX(string name)
	{
		// Renderer bounds are world-space and axis-aligned, so this is the left edge in world
		// units, not local.
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.x;
	}
	//get the min Y of bounds
	float minY(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.y;
	}
	//get the max x of bounds
	float maxX(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.max.x;
	}
	//get the max y of bounds
	float maxY(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().bounds.max.y;
	}
	
	
	/// <summary>
	/// Adds a new DownArrowEffect each call, so calling twice leaves two components.
	/// </summary>
	void addDownArrow(string name)
	{
		GameObject.Find(name).AddComponent<DownArrowEffect>();
	}
	
	void enableDisableBC(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<BoxCollider>().enabled=flag;
	}
	
	void enableDisableBC2D(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<BoxCollider2D>().enabled=flag;
	}
	
	void destroyBtn(string Oname)
	{
		
		// Destroy removes the component at the end of the current frame, not immediately.
		Destroy(GameObject.Find(Oname).GetComponent<tk2dButton>());
		
	}//destroBtn 
	
	void changeScaleToZero(string name)
	{
		// A Vector2 scale also sets z scale to 0.
		GameObject.Find(name).transform.localScale = new Vector2(0,0);
	}
	void changeScaleToOne(string name)
	{
		GameObject.Find(name).transform.localScale = new Vector2(1,1);
	}
	
	void addBtnEffect(string name)
	{
		GameObject.Find(name).AddComponent<ButtonEffect>();
	}
	
	void enableDisableCC(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<CapsuleCollider>().enabled=flag;
	}
	
	void enableDisablePC(string name, bool flag)
	{
		GameObject.Find(name).GetComponent<PolygonCollider2D>().enabled=flag;
	}
	
	
	void moveOnPathTime(string nameOfGameObject, string pathName, float t, string easetype, string looptype)
	{
		
		// The path is fetched by name from iTweenPath, and t is the total duration of the whole
		// path.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path", iTweenPath.GetPath(pathName), "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	void moveOnPathSpeed(string nameOfGameObject, string pathName, float v, string easetype, string looptype)
	{
		
		// Same as moveOnPathTime, but v sets a constant speed, so duration depends on path length.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path", iTweenPath.GetPath(pathName), "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	void destroyButton(string name)
	{
		// Same effect as destroyBtn.
		Destroy (GameObject.Find (name).GetComponent<tk2dButton>());
	}
	
	void changeText(string name, string text)
	{
		GameObject.Find (name).GetComponent<tk2dTextMesh> ().text = text;	
	}
	
	void changeSpriteOrder(string name, int order)
	{
		// Requires a SpriteRenderer. changeSortingOrder does the same through any Renderer.
		GameObject.Find (name).GetComponent<SpriteRenderer> ().sortingOrder = order;
		
	}
	void addBC2D(string name)
	{
		GameObject.Find (name).AddComponent<BoxCollider2D> ();
	}
	
	void addRB2D(string name)
	{
		GameObject.Find (name).AddComponent<Rigidbody2D>();
	}
	
	
	void destroyBC(string name)
	{
		Destroy (GameObject.Find (name).GetComponent <BoxCollider> ());
	}
	
	void destroyBC2D(string name)
	{
		Destroy (GameObject.Find (name).GetComponent <BoxCollider2D> ());
	}
	
	
	void destroyGOdrag(GameObject other)
	{
		// Takes the object directly rather than a name, so no lookup can fail.
		Destroy (other.GetComponent <wfgDrag> ());
	}
	
	
	void destroyGOscaleBtnEffect(GameObject other)
	{
		Destroy (other.GetComponent <ScaleBtnEffect> ());
	}
	
	
	
	void destroyScaleBtn(string name)
	{
		Destroy (GameObject.Find (name).GetComponent <ScaleBtnEffect> ());
	}
	
	
	void changeScaleOfGameObject(GameObject other, float xVal, float yVal)
	{
		other.transform.localScale = new Vector2 (xVal, yVal);
	}
	
	void destroyGameObject(string name)
	{		
		// Destroys the whole object with its children, not a component.
		Destroy (GameObject.Find (name));
	}
	
	
	void changeParentToNull(string name)
	{
		// The object becomes a scene root; Unity keeps its world position when the parent changes.
		GameObject.Find (name).transform.parent = null;
	}
	
	void changeParent(string child, string parent)
	{
		GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
	}
	float getAlpha(string name)
	{
		// Reads alpha from a tk2dSprite; getAlphaSprite reads it from a SpriteRenderer instead.
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}
	
	float getAlphaSprite(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;
	}
	
	float getXPos(string name)
	{
		// Local position, relative to the parent, not world.
		return 	GameObject.Find(name).transform.localPosition.x;
		
	}
	
	float getXScale(string name)
	{
		return 	GameObject.Find(name).transform.localScale.x;
		
	}
	float getYPos(string name)
	{
		return 	GameObject.Find(name).transform.localPosition.y;
		
	}
	float getYScale(string name)
	{
		return 	GameObject.Find(name).transform.localScale.y;
		
	}
	void changeSortingOrder(string name, int order)
	{
		GameObject.Find(name).GetComponent<Renderer>().sortingOrder=order;
	}
	void changeColor(string name, float r, float g, float b, float a)
	{
		GameObject.Find(name).GetComponent<tk2dSprite>().color = new Color(r,g,b,a);
	}
	
	void changeColorSprite(string name, float r, float g, float b, float a)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer>().color = new Color(r,g,b,a);
	}
	void stopItween(string name)
	{
		iTween.Stop(GameObject.Find(name));
	}
	void addScaleBtn(string name)
	{
		GameObject.Find (name).AddComponent<ScaleBtnEffect>(); 
	}
	
	void addDrag(string name)
	{
		GameObject.Find(name).AddComponent<wfgDrag>();
	}
	
	void changeRotation(string name, float xRot, float yRot, float zRot)
	{
		// Sets an absolute local rotation from Euler angles. addRotation instead turns the object
		// further from its current rotation.
		GameObject.Find (name).transform.localRotation = Quaternion.Euler (new Vector3 (xRot, yRot, zRot));
	}
	
	void addRotation(string name, float xRot, float yRot, float zRot)
	{
		// Transform.Rotate defaults to the object's own axes, so the result adds to the current
		// rotation.
		GameObject.Find (name).transform.Rotate (new Vector3 (xRot, yRot, zRot));
	}
	
	void changeScale(string name, float xVal, float yVal)
	{
		GameObject.Find(name).transform.localScale= new Vector2(xVal,yVal);
	}
	
	void changePosition(string name, float xPos, float yPos)
	{
		// As in changeScale, assigning a Vector2 sets the local z coordinate to 0.
		GameObject.Find(name).transform.localPosition= new Vector2(xPos,yPos);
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
	/// dt is the delay in seconds before the move starts, and local chooses whether x and y are
	/// local or world coordinates.
	/// </summary>
	void movingWithDelayedSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, float dt, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find(nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "speed", v, "delay", dt, "easetype", easetype, "looptype", looptype));
	}
	
	void movingWithSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, string easetype, string looptype)
	{
		// Speed-based, so a longer distance takes longer; the time variants finish in t seconds
		// regardless of distance.
		iTween.MoveTo (GameObject.Find(nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	void movingWithDelayedTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, float dt, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find(nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "time", t, "delay", dt, "easetype", easetype, "looptype", looptype));
	}
	
	
	void movingWithTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, string easetype, string looptype)
	{
		iTween.MoveTo (GameObject.Find(nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	
	void scalingWithTime(string nameOfGameObject, float xVal, float yVal, bool local, float t, string easetype, string looptype)
	{
		
		// Only x and y scale are passed, so z scale is left to iTween's default handling.
		iTween.ScaleTo (GameObject.Find(nameOfGameObject), iTween.Hash ("x", xVal, "y", yVal, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	void rotateWithTime(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float t, string easetype, string looptype)
	{
		iTween.RotateTo(GameObject.Find (nameOfGameObject), iTween.Hash ("x", xRot, "y", yRot, "z", zRot, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	void rotateWithSpeed(string nameOfGameObject, float xRot, float yRot,float zRot, bool local, float v, string easetype, string looptype)
	{
		iTween.RotateTo(GameObject.Find (nameOfGameObject), iTween.Hash ("x", xRot, "y", yRot, "z", zRot, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	void buttonEnableDisable(string name, bool flag)
	{
		// Disabling the button component keeps it on the object, unlike destroyBtn, so it can be
		// turned back on.
		GameObject.Find(name).GetComponent<tk2dButton>().enabled=flag;
	}
	
	void meshEnableDisable(string name, bool flag)
	{
		GameObject.Find (name).GetComponent<MeshRenderer> ().enabled = flag;
	}
	
	void SpriteRendererEnableDisable(string name, bool flag)
	{
		// Used in OnTriggerEnter2D to hide the "hand" sprite; needs a SpriteRenderer on the named
		// object.
		GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled = flag;
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}



}// class
