/*
 * Thin helpers that find a scene object by name with GameObject.Find, then read or change one
 * thing on it: a renderer bound, a collider or button switch, a transform value, a colour, a
 * sound, a particle system or an iTween animation. Most helpers repeat the lookup on each call, so
 * callers pass names instead of holding references; the few that take a GameObject act on it
 * directly. CoveringScript's coroutines build their timed sequences from these calls, pairing an
 * iTween move with a WaitForSeconds of the same length so the next step starts after the tween.
 */
using UnityEngine;

public partial class CoveringScript : MonoBehaviour {

	/// <summary>
	/// Renderer.bounds is the world-space axis-aligned box, so minX, minY, maxX and maxY give world
	/// coordinates, unlike getXPos and getYPos, which read local position.
	/// </summary>
	private float minX(string name){
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.x;
	}
	private float minY(string name){
		return GameObject.Find (name).GetComponent<Renderer>().bounds.min.y;
	}
	private float maxX(string name){
		return GameObject.Find (name).GetComponent<Renderer>().bounds.max.x;
	}
	private float maxY(string name){
		return GameObject.Find (name).GetComponent<Renderer>().bounds.max.y;
	}
	/// <summary>
	/// Each call adds another DownArrowEffect component; nothing here checks whether the object
	/// already has one.
	/// </summary>
	private void addDownArrow(string name){
		GameObject.Find(name).AddComponent<DownArrowEffect>();
	}
	private void enableDisableBC(string name,bool flag){
		GameObject.Find(name).GetComponent<BoxCollider>().enabled=flag;
	}
	private void enableDisableBC2D(string name,bool flag){
		GameObject.Find(name).GetComponent<BoxCollider2D>().enabled=flag;
	}
	/// <summary>
	/// Destroy removes only the tk2dButton component, at the end of the current frame, and leaves
	/// the GameObject in place.
	/// </summary>
	private void destroyBtn(string Oname){
		Destroy(GameObject.Find(Oname).GetComponent<tk2dButton>());
	}
	/// <summary>
	/// The Vector2 converts implicitly to a Vector3 with z set to 0, so z scale becomes 0 here and
	/// in changeScaleToOne, changeScaleOfGameObject and changeScale.
	/// </summary>
	private void changeScaleToZero(string name){
		GameObject.Find(name).transform.localScale = new Vector2(0,0);
	}
	private void changeScaleToOne(string name){
		GameObject.Find(name).transform.localScale = new Vector2(1,1);
	}
	private void addBtnEffect(string name){
		GameObject.Find(name).AddComponent<ButtonEffect>();
	}
	private void enableDisableCC(string name,bool flag){
		GameObject.Find(name).GetComponent<CapsuleCollider>().enabled=flag;
	}
	private void enableDisablePC(string name,bool flag){
		GameObject.Find(name).GetComponent<PolygonCollider2D>().enabled=flag;
	}
	/// <summary>
	/// iTween.Hash pairs alternating keys and values. "path" takes the node array of the named
	/// iTweenPath, and "time" fixes the total duration in seconds. moveOnPathSpeed passes "speed"
	/// instead, so its duration depends on the path length. The ease and loop names pass straight
	/// through as strings.
	/// </summary>
	private void moveOnPathTime(string nameOfGameObject,string pathName,float t,string easetype,string looptype){
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path",iTweenPath.GetPath(pathName),"time",t,"easetype",easetype,"looptype",looptype));
	}
	private void moveOnPathSpeed(string nameOfGameObject,string pathName,float v,string easetype,string looptype){
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path",iTweenPath.GetPath(pathName),"speed",v,"easetype",easetype,"looptype",looptype));
	}
	private void destroyButton(string name){
		Destroy(GameObject.Find(name).GetComponent<tk2dButton>());
	}
	private void changeText(string name,string text){
		GameObject.Find(name).GetComponent<tk2dTextMesh>().text = text;
	}
	private void changeSpriteOrder(string name,int order){
		GameObject.Find(name).GetComponent<SpriteRenderer>().sortingOrder = order;
	}
	private void addBC2D(string name){
		GameObject.Find(name).AddComponent<BoxCollider2D>();
	}
	private void addRB2D(string name){
		GameObject.Find(name).AddComponent<Rigidbody2D>();
	}
	private void destroyBC(string name){
		Destroy (GameObject.Find (name).GetComponent<BoxCollider>());
	}
	private void destroyBC2D(string name){
		Destroy (GameObject.Find (name).GetComponent<BoxCollider2D>());
	}
	private void destroyGOdrag(GameObject other){
		Destroy(other.GetComponent<wfgDrag>());
	}
	private void destroyGOscaleBtnEffect(GameObject other){
		Destroy(other.GetComponent<ScaleBtnEffect>());
	}
	private void destroyScaleBtn(string name){
		Destroy(GameObject.Find(name).GetComponent<ScaleBtnEffect>());
	}
	private void changeScaleOfGameObject(GameObject other,float xVal, float yVal){
		other.transform.localScale = new Vector2(xVal,yVal);
	}
	private void destroyGameObject(string name){
		Destroy(GameObject.Find(name));
	}
	private void changeParentToNull(string name){
		GameObject.Find(name).transform.parent = null;
	}
	private void changeParent(string child, string parent){
		GameObject.Find(child).transform.parent = GameObject.Find(parent).transform;
	}
	/// <summary>
	/// Reads alpha from a tk2dSprite; getAlphaSprite reads it from a Unity SpriteRenderer, so the
	/// caller must pick the one that matches the object's component.
	/// </summary>
	private float getAlpha(string name){
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}
	private float getAlphaSprite(string name){
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;
	}
	/// <summary>
	/// The position and scale getters return values relative to the parent; CoveringScript passes
	/// getXPos back into movingWithTime with islocal true so that x stays unchanged while y
	/// animates.
	/// </summary>
	private float getXPos(string name){
		return GameObject.Find(name).transform.localPosition.x;
	}
	private float getXScale(string name){
		return GameObject.Find(name).transform.localScale.x;
	}
	private float getYPos(string name){
		return GameObject.Find(name).transform.localPosition.y;
	}
	private float getYScale(string name){
		return GameObject.Find(name).transform.localScale.y;
	}
	/// <summary>
	/// Works with any Renderer subtype, whereas changeSpriteOrder requires a SpriteRenderer.
	/// </summary>
	private void changeSortingOrder(string name,int order){
		GameObject.Find(name).GetComponent<Renderer>().sortingOrder = order;
	}
	private void changeColor(string name, float r, float g, float b, float a){
		GameObject.Find(name).GetComponent<tk2dSprite>().color = new Color(r,g,b,a);	
	}
	private void changeColorSprite(string name, float r, float g, float b, float a){
		GameObject.Find(name).GetComponent<SpriteRenderer>().color = new Color(r,g,b,a);	
	}
	private void stopItween(string name){
		iTween.Stop(GameObject.Find(name));
	}
	private void addScaleBtn(string name){
		GameObject.Find(name).AddComponent<ScaleBtnEffect>();
	}
	private void addDrag(string name){
		GameObject.Find(name).AddComponent<wfgDrag>();
	}
	/// <summary>
	/// Sets an absolute local rotation from Euler angles in degrees; addRotation instead turns the
	/// object by the given angles on top of its current rotation, around its own axes, which is
	/// Transform.Rotate's default.
	/// </summary>
	private void changeRotation(string name, float xRot, float yRot, float zRot){
		GameObject.Find(name).transform.localRotation = Quaternion.Euler(xRot,yRot,zRot);
	}
	private void addRotation(string name, float xRot, float yRot, float zRot){
		GameObject.Find(name).transform.Rotate(new Vector3(xRot,yRot,zRot));
	}
	private void changeScale(string name, float xVal, float yVal){
		GameObject.Find(name).transform.localScale = new Vector2(xVal,yVal);
	}
	/// <summary>
	/// localPosition is set from a Vector2, so z becomes 0 relative to the parent.
	/// </summary>
	private void changePosition(string name, float xPos, float yPos){
		GameObject.Find(name).transform.localPosition = new Vector2(xPos,yPos);
	}
	private void playSound(string name){
		GameObject.Find(name).GetComponent<AudioSource>().Play();
	}
	private void stopSound(string name){
		GameObject.Find(name).GetComponent<AudioSource>().Stop();
	}
	private void playParticle(string name){
		GameObject.Find(name).GetComponent<ParticleSystem>().Play();
	}
	private void stopParticle(string name){
		GameObject.Find(name).GetComponent<ParticleSystem>().Stop();
	}
	/// <summary>
	/// With "islocal" true, the x and y targets are local coordinates, and "time" is the duration
	/// in seconds. For example, movingWithTime("Buttons", getXPos("Buttons"), -2.45f, true, 1f,
	/// ...) slides the object vertically to local y -2.45 over one second.
	/// </summary>
	private void movingWithTime(string nameOfGameObject, float xPos, float yPos,bool local, float t, string easetype, string looptype){
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x", xPos,"y",yPos,"islocal",local,"time", t, "easetype", easetype,"looptype",looptype));
	}
	private void scalingWithTime(string nameOfGameObject, float xVal, float yVal,bool local, float t, string easetype, string looptype){
		iTween.ScaleTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x",xVal,"y",yVal,"islocal",local, "time", t, "easetype", easetype,"looptype",looptype));
	}
	/// <summary>
	/// Angles are in degrees. rotateWithTime fixes the duration, while rotateWithSpeed passes
	/// "speed", so its duration grows with the angle to cover.
	/// </summary>
	private void rotateWithTime(string nameOfGameObject,float xRot,float yRot,float zRot,bool local, float t, string easetype, string looptype){
		iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x",xRot,"y",yRot,"z",zRot,"islocal",local, "time", t, "easetype", easetype,"looptype",looptype));
	}
	private void rotateWithSpeed(string nameOfGameObject,float xRot,float yRot,float zRot,bool local, float v, string easetype, string looptype){
		iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x",xRot,"y",yRot,"z",zRot,"islocal",local, "speed", v, "easetype", easetype,"looptype",looptype));
	}
	/// <summary>
	/// Switches only the tk2dButton component; the object's collider and renderer keep their
	/// current state.
	/// </summary>
	private void buttonEnableDisable(string name, bool flag){
		GameObject.Find(name).GetComponent<tk2dButton>().enabled = flag;
	}
	private void meshEnableDisable(string name, bool flag){
		GameObject.Find(name).GetComponent<MeshRenderer>().enabled=flag;
	}
	private void SpriteRendererEnableDisable(string name, bool flag){
		GameObject.Find(name).GetComponent<SpriteRenderer>().enabled=flag;
	}
}
