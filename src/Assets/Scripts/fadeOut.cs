using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Fades this object's own SpriteRenderer down to alpha 0 when the level starts. The object is
/// neither disabled nor destroyed here, so it stays in the scene and is only invisible.
/// </summary>
public class fadeOut : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start runs only once, so re-enabling this component does not start a second fade.
		StartCoroutine (main());
	}
	
	/// <summary>
	/// The object looks itself up by name, so no other active object may share that name.
	/// GameObject.Find could return the other one, and that one would fade instead. A
	/// SpriteRenderer is required.
	/// </summary>
	IEnumerator main(){
		// Alpha drops 0.01 per step, so a fade from 1 takes about 100 steps. Repeated float
		// subtraction may end a little below 0. If alpha starts at 0 or less, nothing happens.
		while (getAlphaSprite (this.name) > 0) {
			// The colour is rebuilt as white with the new alpha, so any tint is lost at the first
			// step.
			changeColorSprite(this.name, 1, 1, 1, getAlphaSprite(this.name) - 0.01f);
			if(this.tag == "clouds"){
				// Cloud-tagged objects take one step per 0.02 s, so a full fade lasts at least 2
				// seconds. This is scaled time, so the fade halts while Time.timeScale is 0.
				yield return new WaitForSeconds(0.02f);
			} else {
				// One step per frame, so about 1.7 s at 60 fps. This branch does not depend on
				// timeScale.
				yield return null;
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	//Returns Minimum X of sprite/object
	float minX(string name){
		// The bounds are in world space and include every parent's transform. The same holds for
		// the next three methods.
		return GameObject.Find (name).GetComponent<Renderer>().bounds.min.x;
	}
	
	//Returns minimum Y of sprite/object
	float minY(string name){
		return GameObject.Find (name).GetComponent<Renderer>().bounds.min.y;
	}
	
	//Returns Maximum X of sprite/object
	float maxX(string name){
		return GameObject.Find (name).GetComponent<Renderer>().bounds.max.x;
	}
	
	//Returns Maximum Y of sprite/object
	float maxY(string name){
		return GameObject.Find (name).GetComponent<Renderer>().bounds.max.y;
	}
	
	void addDownArrow(string name){
		
		// Only active objects are found. If the name matches none, ob is null and the next line
		// throws. Every lookup by name below behaves the same way.
		GameObject ob = GameObject.Find (name);
		ob.AddComponent<DownArrowEffect> ();
	}
	
	// Enable or disable normal box collider
	
	void enableDisableBC(string name, bool flag){
		GameObject ob = GameObject.Find (name);
		// If the object has no BoxCollider, GetComponent gives null and this line throws.
		ob.GetComponent<BoxCollider> ().enabled = flag;
	}
	
	void enableDisableBC2D(string name, bool flag){
		GameObject ob = GameObject.Find (name);
		ob.GetComponent<BoxCollider2D> ().enabled = flag;
	}
	
	
	// Destroy button using name of object
	void destroyBtn(string Oname){
		
		GameObject OB = GameObject.Find (Oname);
		// The button component is removed only at the end of this frame.
		Destroy (OB.GetComponent<tk2dButton> ());
	}
	
	// Change scale of game object to zero
	void changeScaleToZero(string name){
		GameObject ob = GameObject.Find (name);
		// A Vector2 sets z to 0, so the z scale becomes 0 too.
		ob.transform.localScale = new Vector2 (0, 0);
	}
	
	// Change scale of game object to one
	void changeScaleToOne(string name){
		GameObject ob = GameObject.Find (name);
		// The z scale becomes 0 here, not 1.
		ob.transform.localScale = new Vector2 (1, 1);
	}
	
	//Add Button Effect to game object
	void addBtnEffect(string name){
		GameObject ob = GameObject.Find (name);
		ob.AddComponent<ButtonEffect> ();
	}
	
	// Enable or disable capsule collider
	
	 void enableDisableCC(string name, bool flag){
		GameObject ob = GameObject.Find (name);
		ob.GetComponent<CapsuleCollider> ().enabled = flag;
	}
	
	// Enable or disable PolygonCollider2d
	
	 void enableDisablePC(string name, bool flag){
		GameObject ob = GameObject.Find (name);
		ob.GetComponent<PolygonCollider2D> ().enabled = flag;
	}
	
	// MoveOnPath with time
	 void moveOnPathTime(string nameOfGameObject, string pathName , float t, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		iTween.MoveTo (ob, iTween.Hash ("path", iTweenPath.GetPath (pathName), "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	// MoveOnPath with speed
	 void moveOnPathSpeed(string nameOfGameObject, string pathName , float v, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		// With "speed", the time is the distance divided by the speed: 6 units at speed 2 take 3
		// seconds.
		iTween.MoveTo (ob, iTween.Hash ("path", iTweenPath.GetPath (pathName), "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	// Destroy button using name of object
	 void destroyButton(string name){
		
		GameObject button = GameObject.Find (name);
		Destroy (button.GetComponent<tk2dButton>());
	}
	
	//Change the text of the TextMesh Object
	 void changeText(string name, string text){
		
		GameObject t = GameObject.Find (name);
		t.GetComponent<tk2dTextMesh> ().text = text;
	}
	
	// Changes sprite ordering
	 void changeSpriteOrder(string name, int order){
		
		GameObject l = GameObject.Find (name);
		l.GetComponent<SpriteRenderer> ().sortingOrder = order;
		
	}
	
	// Add BoxCollider2D
	 void addBC2D(string name){
		
		GameObject ob = GameObject.Find (name);
		ob.AddComponent<BoxCollider2D> ();
	}
	
	// Add RigidBody2D
	 void addRB2D(string name){
		
		GameObject ob = GameObject.Find (name);
		ob.AddComponent<Rigidbody2D> ();
	}
	
	//Destroy BoxCollider
	 void destroyBC(string name){
		
		GameObject ob = GameObject.Find (name);
		Destroy (ob.GetComponent<BoxCollider> ());
	}
	
	//Destroy BC2D
	 void destroyBC2D(string name){
		
		GameObject ob = GameObject.Find (name);
		Destroy (ob.GetComponent<BoxCollider2D> ());
	}
	
	// Destroy drag function of GameObject
	 void destroyGOdrag(GameObject other){
		
		Destroy (other.GetComponent<wfgDrag> ());
	}
	
	// Destroy scale button effect from GameObject
	 void destroyGOscaleBtnEffect(GameObject other){
		
		Destroy (other.GetComponent<ScaleBtnEffect> ());
	}
	
	// Destroy scale button effect from GameObject
	 void destroyScaleBtn(string name){
		
		GameObject ob = GameObject.Find (name);
		Destroy (ob.GetComponent<ScaleBtnEffect> ());
	}
	
	// Change scale of game object 
	 void changeScaleOfGameObject(GameObject other, float xVal, float yVal){
		// The z scale is set to 0 by the Vector2.
		other.transform.localScale = new Vector2(xVal,yVal);
	}
	
	// Destroy Game Object
	 void destroyGameObject(string name){
		
		GameObject ob = GameObject.Find (name);
		Destroy (ob);
	}
	
	// Detach game object from its parent
	 void changeParentToNull(string name){
		
		GameObject child = GameObject.Find (name);
		// The world position is kept, so localPosition becomes the former world position.
		child.transform.parent = null;
	}
	
	// Change parent of game object
	 void changeParent(string child, string parent){
		
		GameObject childObject = GameObject.Find (child);
		GameObject parentObject = GameObject.Find (parent);
		// Setting transform.parent keeps the world position, rotation and scale, and the local
		// values are recomputed for the new parent.
		childObject.transform.parent = parentObject.transform;
	}
	
	// Get the alpha value of the game object
	 float getAlpha(string name){
		
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}
	
	// Get the alpha value of the game object
	 float getAlphaSprite(string name){
		
		return GameObject.Find (name).GetComponent<SpriteRenderer> ().color.a;
	}
	
	// GetX Position
	 float getXPos(string name){
		// This is relative to the parent. It equals the world position only when there is no
		// parent.
		return GameObject.Find (name).transform.localPosition.x;
	}
	
	// GetX Scale
	 float getXScale(string name){
		return GameObject.Find (name).transform.localScale.x;
	}
	
	// GetY Position
	 float getYPos(string name){
		return GameObject.Find (name).transform.localPosition.y;
	}
	
	// GetY Scale
	 float getYScale(string name){
		return GameObject.Find (name).transform.localScale.y;
	}
	
	// Change sorting order of Game Object
	 void changeSortingOrder(string name, int order){
		
		GameObject ob = GameObject.Find (name);
		// A higher sortingOrder is drawn on top within the same sorting layer.
		ob.GetComponent<Renderer> ().sortingOrder = order;
	}
	
	// Change the color of the sprite
	 void changeColor(string name, float r, float g, float b, float a){
		
		GameObject ob1 = GameObject.Find (name);
		ob1.GetComponent<tk2dSprite> ().color = new Color (r, g, b, a);
	}
	
	 void changeColorSprite(string name, float r, float g, float b, float a){
		
		GameObject ob1 = GameObject.Find (name);
		ob1.GetComponent<SpriteRenderer> ().color = new Color (r, g, b, a);
	}
	
	// Stop Itween 
	 void stopItween(string name){
		GameObject ob = GameObject.Find (name);
		iTween.Stop (ob);
	}
	
	// Add Scale Button Effect component 
	 void addScaleBtn(string name){
		
		GameObject ob = GameObject.Find (name);
		ob.AddComponent<ScaleBtnEffect> ();
	}
	
	// Add Drag  component 
	 void addDrag(string name){
		
		GameObject ob = GameObject.Find (name);
		ob.AddComponent<wfgDrag> ();
	}
	
	// Change rotation of game object
	 void changeRotation(string name, float xRot, float yRot, float zRot){
		
		GameObject ob = GameObject.Find (name);
		// This overwrites the local rotation. addRotation adds to the current one instead.
		ob.transform.localRotation = Quaternion.Euler(xRot, yRot, zRot);
	}
	
	// Add rotation to game object
	 void addRotation(string name, float xRot, float yRot, float zRot){
		
		GameObject ob = GameObject.Find (name);
		// Transform.Rotate uses the object's own axes by default, with angles in degrees.
		ob.transform.Rotate(new Vector3(xRot, yRot, zRot));
	}
	
	// Change scale of game object
	 void changeScale(string name, float xVal, float yVal){
		
		GameObject ob = GameObject.Find (name);
		ob.transform.localScale = new Vector2(xVal, yVal);
	}
	
	// Change position of object
	 void changePosition(string name, float xPos, float yPos){
		GameObject ob = GameObject.Find (name);
		// The Vector2 sets the z position to 0.
		ob.transform.localPosition = new Vector2(xPos,yPos);
	}
	
	// Play sound function
	 void playSound(string name){
		GameObject s = GameObject.Find (name);
		// If the clip is already playing, Play starts it again from the beginning.
		s.GetComponent<AudioSource> ().Play ();
	}
	
	//Stop sound
	 void stopSound(string name){
		GameObject s = GameObject.Find (name);
		s.GetComponent<AudioSource> ().Stop ();
	}
	
	// Play particle
	 void playParticle(string name){
		GameObject p = GameObject.Find (name);
		p.GetComponent<ParticleSystem> ().Play ();
	}
	
	// Stop particle
	 void stopParticle(string name){
		GameObject p = GameObject.Find (name);
		p.GetComponent<ParticleSystem> ().Stop ();
	}
	
	// Change position of game object with speed and delay
	 void movingWithDelayedSpeed(string nameOfGameObject, float xPos , float yPos, bool local , float v, float dt, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		// With islocal true, x and y are local to the parent, and z is left unchanged. Motion
		// begins after dt seconds: 10 units at v = 5 then take 2 s.
		iTween.MoveTo (ob, iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "speed", v, "delay", dt, "easetype", easetype, "looptype", looptype));
	}
	
	// Change position of game object with speed
	 void movingWithSpeed(string nameOfGameObject, float xPos , float yPos, bool local , float v, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		iTween.MoveTo (ob, iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	// Change position of game object with time and delay
	 void movingWithDelayedTime(string nameOfGameObject, float xPos , float yPos, bool local , float t, float dt, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		iTween.MoveTo (ob, iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "time", t, "delay", dt, "easetype", easetype, "looptype", looptype));
	}
	
	// Change position of game object with time
	 void movingWithTime(string nameOfGameObject, float xPos , float yPos, bool local , float t, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		iTween.MoveTo (ob, iTween.Hash ("x", xPos, "y", yPos,"islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	// To scale in X and Y
	 void scalingWithTime(string nameOfGameObject, float xVal , float yVal, bool local , float t, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		// Only x and y are given, so the z scale is unchanged.
		iTween.ScaleTo (ob, iTween.Hash ("x", xVal, "y", yVal,"islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	// For rotation
	 void rotateWithTime(string nameOfGameObject, float xRot , float yRot, float zRot, bool local , float t, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		iTween.RotateTo (ob, iTween.Hash ("x", xRot,"y", yRot, "z", zRot, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}
	
	// For rotation With Speed
	 void rotateWithSpeed(string nameOfGameObject, float xRot , float yRot, float zRot, bool local , float v, string easetype, string looptype){
		GameObject ob = GameObject.Find (nameOfGameObject);        
		iTween.RotateTo (ob, iTween.Hash ("x", xRot,"y", yRot, "z", zRot, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}
	
	// Button Enable Disable
	 void buttonEnableDisable(string name, bool flag){
		
		GameObject ob = GameObject.Find (name);
		ob.GetComponent<tk2dButton> ().enabled = flag;
	}
	
	//Mesh Renderer Enable Disable
	 void meshEnableDisable(string name, bool flag){
		
		GameObject ob = GameObject.Find (name);
		ob.GetComponent<MeshRenderer> ().enabled = flag;
	}
	
	// Sprite Renderer Enable Disable
	 void SpriteRendererEnableDisable(string name, bool flag){
		
		GameObject ob = GameObject.Find (name);
		ob.GetComponent<SpriteRenderer> ().enabled = flag;
	}  
	
}
