/*
 * Runs a timed market scene in which a customer pays four dollar notes one by one and then hands
 * over a slip. Start sets up the camera and launches main, which slides the customer in, shows and
 * hides two speech bubbles with sounds, brings in a wallet and raises dollar1 as the only enabled
 * button. Each dollarN handler disables its own button and runs dollarAction, which flies the note
 * away and enables only the next note, so the notes can only be paid in order 1 to 4. The last
 * note reveals the slip; slip runs SlipAction, which clears the wallet, sends the customer off,
 * celebrates and brings in nextBtn, whose handler shows an ad and loads another scene. Most
 * helpers look objects up by name with GameObject.Find, so every named object and component must
 * exist, or the call throws a NullReferenceException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MarketScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Both settings go to the object named exactly tk2dCamera: zoom 1 and a StretchToFit
		// override that stretches the view to fill the screen.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		StartCoroutine (main ());
	}

	/// <summary>
	/// Each wait matches the length of the tween before it, so every step starts as the last one
	/// ends. The waits add up to 1+1+.5+3+1+.5+3+1+.5+1+.5 = 13 seconds before dollar1 can be
	/// tapped.
	/// </summary>
	IEnumerator main(){
		yield return new WaitForSeconds (1f);
		playSound ("swish");
		// Passing the current local Y means only X changes. With islocal true, -1.82 is a local
		// position, not a world one.
		movingWithTime ("customer", -1.82f, getYPos("customer"), true, 1f, "easeOutBack", "none");
		yield return new WaitForSeconds (1f);
		playSound("scale_s");
		scalingWithTime ("customerComment", 1f, 1f, true, .5f, "easeOutBack", "none");
		yield return new WaitForSeconds (.5f);
		playSound ("customerComment_s");
		yield return new WaitForSeconds (3f);
		playSound("descale_s");
		// Scaling to zero hides the bubble, and easeInBack pulls it in slightly before it shrinks.
		scalingWithTime ("customerComment", 0f, 0f, true, .5f, "easeInBack", "none");

		yield return new WaitForSeconds (1f);
		playSound("scale_s");
		scalingWithTime ("shopkeeperComment", 1f, 1f, true, .5f, "easeOutBack", "none");
		yield return new WaitForSeconds (.5f);
		playSound ("shopkeeperComment_s");
		yield return new WaitForSeconds (3f);
		playSound("descale_s");
		scalingWithTime ("shopkeeperComment", 0f, 0f, true, .5f, "easeInBack", "none");

		yield return new WaitForSeconds (1f);
		// The wallet gets full scale at once here, and then it is tweened into place.
		changeScaleToOne ("customerWallet");
		yield return new WaitForSeconds (.5f);
		playSound ("wallet_s");
		movingWithTime ("customerWallet", 0f, -0.9f, true, 1f, "easeOutBack", "none");
		yield return new WaitForSeconds (1f);
		playSound("ding");
		movingWithTime ("dollar1", getXPos("dollar1"), .35f, true, .5f, "easeOutBack", "none");
		yield return new WaitForSeconds (.5f);
		// The note is enabled only after it has risen to y .35, so it cannot be tapped while it is
		// still moving.
		changeScale ("dollar1",.85f,.85f);
		addScaleBtn ("dollar1");
		buttonEnableDisable ("dollar1", true);
	}

	/// <summary>
	/// stopItween ends any tween still running on the note, so it does not fight the flight that
	/// dollarAction starts. The button is disabled before the coroutine starts, so a second tap
	/// cannot run dollarAction twice.
	/// </summary>
	void dollar1(){
		playSound ("btnSound1");
		stopItween("dollar1");
		changeScaleToOne ("dollar1");
		buttonEnableDisable ("dollar1", false);
		StartCoroutine (dollarAction ("dollar1"));
	}

	/// <summary>
	/// Same as dollar1 except for the name. The four handlers differ only in which note they act
	/// on.
	/// </summary>
	void dollar2(){
		playSound ("btnSound1");
		stopItween("dollar2");
		changeScaleToOne ("dollar2");
		buttonEnableDisable ("dollar2", false);
		StartCoroutine (dollarAction ("dollar2"));
	}

	void dollar3(){
		playSound ("btnSound1");
		stopItween("dollar3");
		changeScaleToOne ("dollar3");
		buttonEnableDisable ("dollar3", false);
		StartCoroutine (dollarAction ("dollar3"));
	}

	void dollar4(){
		playSound ("btnSound1");
		stopItween("dollar4");
		changeScaleToOne ("dollar4");
		buttonEnableDisable ("dollar4", false);
		StartCoroutine (dollarAction ("dollar4"));
	}
	/// <summary>
	/// The note waits .2 s, flies to (1.711, 0.6) in .3 s, then drops to y 0.05 in .5 s. getXPos is
	/// read after the first tween has ended, so the drop keeps x at about 1.711.
	/// </summary>
	IEnumerator dollarAction(string dollar){
		yield return new WaitForSeconds (.2f);
		movingWithTime (dollar, 1.711f, 0.6f, true, 0.3f, "linear", "none");
		yield return new WaitForSeconds (.3f);
		movingWithTime (dollar, getXPos(dollar), 0.05f, true, .5f, "linear", "none");
		yield return new WaitForSeconds (.5f);
		// These checks compare strings. For dollar1 to dollar3 exactly one matches and raises the
		// next note while the paid note settles.
		if (dollar == "dollar1") {
			movingWithTime ("dollar2", getXPos ("dollar2"), .35f, true, .5f, "easeOutBack", "none");
		}
		if (dollar == "dollar2") {
			movingWithTime ("dollar3", getXPos ("dollar3"), .35f, true, .5f, "easeOutBack", "none");
		}
		if (dollar == "dollar3") {
			movingWithTime ("dollar4", getXPos ("dollar4"), .35f, true, .5f, "easeOutBack", "none");
		}
		// No note follows dollar4, so its .5 s wait for a rising note is skipped.
		if (dollar != "dollar4") {
			yield return new WaitForSeconds (.5f);
		}
		// The paid note is hidden, not destroyed. After another .5 s the next note gets the .85
		// scale, the scale effect and an enabled button, so it only becomes tappable once the
		// previous payment has finished.
		if (dollar == "dollar1") {
			playSound ("task_s");
			playParticle ("task_p");
			playSound ("great");
			SpriteRendererEnableDisable (dollar, false);
			yield return new WaitForSeconds (.5f);
			changeScale ("dollar2", .85f, .85f);
			addScaleBtn ("dollar2");
			buttonEnableDisable ("dollar2", true);
		}
		if (dollar == "dollar2") {
			playSound ("task_s");
			playParticle ("task_p");
			playSound ("victory");
			SpriteRendererEnableDisable (dollar, false);
			yield return new WaitForSeconds (.5f);
			changeScale ("dollar3", .85f, .85f);
			addScaleBtn ("dollar3");
			buttonEnableDisable ("dollar3", true);
		}
		if (dollar == "dollar3") {
			playSound ("task_s");
			playParticle ("task_p");
			playSound ("welldone");
			SpriteRendererEnableDisable (dollar, false);
			yield return new WaitForSeconds (.5f);
			changeScale ("dollar4", .85f, .85f);
			addScaleBtn ("dollar4");
			buttonEnableDisable ("dollar4", true);
		}
		// After the last note the slip scales in, and only then is its button enabled.
		if(dollar=="dollar4"){
			playSound("slip_s");
			scalingWithTime ("slip", 1f, 1f, true, .5f, "easeOutBack", "none");
			yield return new WaitForSeconds (.5f);
			playSound ("task_s");
			playParticle ("task_p");
			playSound ("yay");
			SpriteRendererEnableDisable (dollar, false);
			yield return new WaitForSeconds (.5f);
			buttonEnableDisable ("slip", true);
			addScaleBtn ("slip");
			yield return new WaitForSeconds (.2f);
			// Once .2 s have passed after addScaleBtn, the slip's BoxCollider center and size are
			// overwritten in local units; this sets the area that reacts to taps.
			GameObject.Find ("slip").GetComponent<BoxCollider>().center=new Vector3(-0.1f,0.3f,0f);
			GameObject.Find ("slip").GetComponent<BoxCollider>().size=new Vector3(0.4f,0.7f,0.2f);
		}
	}

	/// <summary>
	/// Raising sortingOrder to 80 draws the slip over sprites with a lower order in the same
	/// sorting layer while it moves.
	/// </summary>
	void slip(){
		playSound("btnSound1");
		stopItween ("slip");
		changeScaleToOne ("slip");
		buttonEnableDisable ("slip", false);
		changeSpriteOrder ("slip", 80);
		StartCoroutine (SlipAction ());
	}
	/// <summary>
	/// The slip moves to (-3.05, -1) in .5 s. The .7 s wait covers that tween plus the .2 s delay
	/// before the slip is hidden.
	/// </summary>
	IEnumerator SlipAction(){
		yield return new WaitForSeconds (.2f);
		movingWithTime ("slip", -3.05f, -1f, true, .5f, "easeOutBack", "none");
		yield return new WaitForSeconds (.7f);
		SpriteRendererEnableDisable ("slip", false);
		yield return new WaitForSeconds (.3f);
		playSound ("task_s");
		playParticle ("task_p");
		yield return new WaitForSeconds (.5f);
		// The wallet slides down for 1 s, then its scale is set to zero so it vanishes.
		movingWithTime ("customerWallet", -1f, -2.8f, true, 1f, "easeOutBack", "none");
		yield return new WaitForSeconds (1f);
		changeScaleToZero ("customerWallet");
		yield return new WaitForSeconds (.5f);
		playSound ("task_s");
		playParticle ("task_p");
		yield return new WaitForSeconds (.5f);
		// The customer drops to order 18 before sliding off to x 6.8 in the next step.
		changeSpriteOrder ("customer", 18);
		playSound ("swish");
		movingWithTime ("customer", 6.8f, getYPos("customer"), true, 1f, "easeInBack", "none");
		yield return new WaitForSeconds (1f);
		playSound ("tada");
		playSound ("drumBeat");
		playParticle ("stars");
		yield return new WaitForSeconds (2f);
		playSound ("celebration");
		yield return new WaitForSeconds (1f);
		playSound ("swish");
		// nextBtn slides in over 1 s. The arrow effect is added and the button enabled only after
		// it arrives.
		movingWithTime ("nextBtn", 3.2f, getYPos("nextBtn"), true, 1f, "easeOutBack", "none");
		yield return new WaitForSeconds (1f);
		GameObject.Find ("nextBtn").AddComponent<LeftArrowEffect> ();
		buttonEnableDisable ("nextBtn", true);
	}

	/// <summary>
	/// The button is disabled first, so repeated taps cannot show more ads or schedule nextAction
	/// again. Invoke finds its target by the string name, so that string must match the method
	/// name.
	/// </summary>
	void next(){
		buttonEnableDisable ("nextBtn", false);
		playSound ("btnSound");
		ShowAds.Instance.ShowUnityAd ();
		Invoke ("nextAction", .5f);	
	}

	void nextAction(){
		Debug.Log ("Next");
		// LoadLevel loads by build index, so a change to the scene order in the build settings
		// changes which scene opens.
		Application.LoadLevel (13);
	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// These four read world-space Renderer bounds, not local position.
	/// </summary>
	float minX (string name){
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.min.x;
	}
	float minY (string name){
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.min.y;
	}
	float maxX (string name){
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.max.x;
	}
	float maxY (string name){
		return GameObject.Find (name).GetComponent<Renderer> ().bounds.max.y;
	}
	void addDownArrow (string name){
		GameObject.Find (name).AddComponent<DownArrowEffect>();
	}

	void enableDisableBC(string name, bool flag){
		GameObject.Find (name).GetComponent<BoxCollider> ().enabled = flag;
	}
	void enableDisableBC2D(string name, bool flag){
		GameObject.Find (name).GetComponent<BoxCollider2D> ().enabled = flag;
	}

	/// <summary>
	/// destroyBtn and destroyButton do the same thing: they destroy the tk2dButton component by
	/// name.
	/// </summary>
	void destroyBtn(string Oname){
		Destroy(GameObject.Find (Oname).GetComponent<tk2dButton>());
	}

	/// <summary>
	/// A Vector2 becomes a Vector3 with z set to 0 when assigned, so the z scale is also set to 0.
	/// changeScaleToOne likewise leaves z at 0.
	/// </summary>
	void changeScaleToZero(string name){
		GameObject.Find (name).transform.localScale = new Vector2(0.0f, 0.0f);
	}
	void changeScaleToOne(string name){
		GameObject.Find (name).transform.localScale = new Vector2(1.0f, 1.0f);
	}

	void addBtnEffect(string name){
		GameObject.Find (name).AddComponent<ButtonEffect> ();
	}

	void enableDisableCC(string name, bool flag){
		GameObject.Find (name).GetComponent<CapsuleCollider> ().enabled = flag;
	}

	void enableDisablePC(string name, bool flag){
		GameObject.Find (name).GetComponent<PolygonCollider2D> ().enabled = flag;
	}

	/// <summary>
	/// The path comes from iTweenPath by name. This variant sets the total time, while
	/// moveOnPathSpeed sets the speed.
	/// </summary>
	void moveOnPathTime(string nameOfGameObject, string pathName, float t, string easetype, string looptype){
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path", iTweenPath.GetPath (pathName), "time", t, "easetype", easetype, "looptype", looptype));
	}

	void moveOnPathSpeed(string nameOfGameObject, string pathName, float v, string easetype, string looptype){
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path", iTweenPath.GetPath (pathName), "speed", v, "easetype", easetype, "looptype", looptype));
	}


	void destroyButton(string name){
		Destroy (GameObject.Find (name).GetComponent<tk2dButton> ());
	}

	void changeText(string name, string text){
		GameObject.Find (name).GetComponent<tk2dTextMesh> ().text = text;
	}

	void changeSpriteOrder(string name, int order){
		GameObject.Find (name).GetComponent<SpriteRenderer> ().sortingOrder = order;
	}

	void addBC2D(string name){
		GameObject.Find (name).AddComponent<BoxCollider2D> ();
	}

	void addRB2D(string name){
		GameObject.Find (name).AddComponent<Rigidbody2D> ();
	}

	void destroyBC(string name){
		Destroy(GameObject.Find (name).GetComponent<BoxCollider> ());
	}

	void destroyBC2D(string name){
		Destroy(GameObject.Find (name).GetComponent<BoxCollider2D> ());
	}

	/// <summary>
	/// These three helpers take a GameObject instead of a name, so they need no Find lookup.
	/// </summary>
	void destroyGOdrag(GameObject other){
		Destroy (other.GetComponent<wfgDrag>());
	}

	void destroyGOscaleBtnEffect(GameObject other){
		Destroy (other.GetComponent<ScaleBtnEffect>());
	}

	void destroyScaleBtn(string name){
		Destroy (GameObject.Find(name).GetComponent<ScaleBtnEffect>());
	}

	void changeScaleOfGameObject(GameObject other, float xVal, float yVal){
		other.transform.localScale = new Vector2 (xVal, yVal);
	}

	void destroyGameObject(string name){
		Destroy (GameObject.Find(name));
	}

	void changeParentToNull(string name){
		GameObject.Find (name).transform.parent = null;
	}

	void changeParent(string child, string parent){
		GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
	}

	/// <summary>
	/// getAlpha reads a tk2dSprite and getAlphaSprite reads a Unity SpriteRenderer. The object must
	/// have the matching component.
	/// </summary>
	float getAlpha(string name){
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	float getAlphaSprite(string name){
		return GameObject.Find (name).GetComponent<SpriteRenderer> ().color.a;
	}
		
	/// <summary>
	/// The local X is read at call time. movingWithTime calls pass it in to hold one axis fixed
	/// while the other moves.
	/// </summary>
	float getXPos(string name){
		return GameObject.Find (name).transform.localPosition.x;
	}

	float getXScale(string name){
		return GameObject.Find (name).transform.localScale.x;
	}

	float getYPos(string name){
		return GameObject.Find (name).transform.localPosition.y;
	}

	float getYScale(string name){
		return GameObject.Find (name).transform.localScale.y;
	}

	void changeSortingOrder(string name, int order){
		GameObject.Find (name).GetComponent<Renderer> ().sortingOrder = order;
	}

	void changeColor(string name, float r, float g, float b, float a){
		GameObject.Find (name).GetComponent<tk2dSprite> ().color = new Color (r, g, b, a);
	}

	void changeColorSprite(string name, float r, float g, float b, float a){
		GameObject.Find (name).GetComponent<SpriteRenderer> ().color = new Color (r, g, b, a);
	}

	void stopItween(string name){
		iTween.Stop (GameObject.Find(name));
	}

	void addScaleBtn(string name){
		GameObject.Find (name).AddComponent<ScaleBtnEffect>();
	}

	void addDrag(string name){
		GameObject.Find (name).AddComponent<wfgDrag> ();
	}

	/// <summary>
	/// changeRotation sets an absolute local rotation from Euler angles. addRotation adds to the
	/// current rotation.
	/// </summary>
	void changeRotation(string name, float xRot, float yRot, float zRot){
		GameObject.Find (name).transform.localRotation = Quaternion.Euler(xRot, yRot, zRot);
	}

	void addRotation(string name, float xRot, float yRot, float zRot){
		GameObject.Find (name).transform.Rotate (new Vector3(xRot, yRot, zRot));
	}

	void changeScale(string name, float xVal, float yVal){
		GameObject.Find (name).transform.localScale = new Vector2 (xVal, yVal);
	}

	void changePosition(string name, float xPos, float yPos){
		// The Vector2 sets z to 0, so this also resets the object's local depth.
		GameObject.Find (name).transform.localPosition = new Vector2 (xPos, yPos);
	}

	void playSound(string name){
		GameObject.Find (name).GetComponent<AudioSource> ().Play ();
	}

	void stopSound(string name){
		GameObject.Find (name).GetComponent<AudioSource> ().Stop ();
	}

	void playParticle(string name){
		GameObject.Find (name).GetComponent<ParticleSystem> ().Play ();
	}

	void stopParticle(string name){
		GameObject.Find (name).GetComponent<ParticleSystem> ().Stop ();
	}

	/// <summary>
	/// iTween.Hash takes alternating key and value arguments. Here speed sets the pace instead of a
	/// total time, and delay holds the start by dt seconds.
	/// </summary>
	void movingWithDelayedSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, float dt, string easetype, string looptype){
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "speed", v, "delay", dt, "easetype", easetype, "looptype", looptype));
	}

	void movingWithSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v, string easetype, string looptype){
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}

	void movingWithDelayedTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, float dt, string easetype, string looptype){
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "time", t, "delay", dt, "easetype", easetype, "looptype", looptype));
	}

	/// <summary>
	/// Used for most motion in this scene. The tween lasts t seconds, so callers wait t seconds
	/// before the next step.
	/// </summary>
	void movingWithTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, string easetype, string looptype){
		iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}

	/// <summary>
	/// Scales toward xVal and yVal over t seconds. Only x and y are passed, so iTween is not given
	/// a z value.
	/// </summary>
	void scalingWithTime(string nameOfGameObject, float xVal, float yVal, bool local, float t, string easetype, string looptype){
		iTween.ScaleTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xVal, "y", yVal, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}

	void rotateWithTime(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float t, string easetype, string looptype){
		iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xRot, "y", yRot, "z", zRot, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
	}

	void rotateWithSpeed(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float v, string easetype, string looptype){
		iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xRot, "y", yRot, "z", zRot, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
	}

	/// <summary>
	/// Turns the tk2dButton component on or off; while it is off, that component's Update and other
	/// per-frame methods do not run.
	/// </summary>
	void buttonEnableDisable(string name, bool flag){
		GameObject.Find (name).GetComponent<tk2dButton> ().enabled = flag; 
	}

	void meshEnableDisable(string name, bool flag){
		GameObject.Find (name).GetComponent<MeshRenderer> ().enabled = flag; 
	}

	/// <summary>
	/// Turns off only the SpriteRenderer. The object, its colliders and its other components stay
	/// in the scene.
	/// </summary>
	void SpriteRendererEnableDisable(string name, bool flag){
		GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled = flag; 
	}


}
