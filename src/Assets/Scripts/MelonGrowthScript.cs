/*
 * Plays a timed melon-growing scene and then lets the player place twelve melons one at a time.
 * Start reads the chosen shape, shows that shape's melon group, sets up the camera and launches
 * the main coroutine. main runs a fixed script: rain, a spinning clock, fading plant layers,
 * falling month objects, growing melons and an arriving truck. It ends by arming one melon for
 * dragging. melons and melonsAction then handle each placed melon and advance
 * GameManager.Instance.melonCount, and after the twelfth they send the truck away and reveal the
 * next button. Every helper at the bottom finds its target with GameObject.Find by name, so a
 * misspelt or inactive object makes the call throw NullReferenceException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.UI;

	public class MelonGrowthScript : MonoBehaviour {
	//================================================================================
	// SCENE ITEMS
	//================================================================================
	private string shape;
		//================================================================================
		// END - SCENE ITEMS
		//================================================================================
		//================================================================================
		// START FUNCTION
		//================================================================================
		void Start(){
		// Must be read before the next line builds the group name from it.
		shape=GameManager.Instance.shape;
		// Only the chosen shape's melon group is set to scale (1,1) here.
		changeScaleToOne (shape + "Melons");
		// Sets zoom to 1 and stretch-to-fit scaling on the tk2d camera before any animation
		// starts.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1.0f;
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode=tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		StartCoroutine(main());
		}

		//================================================================================
		// END - START FUNCTION
		//================================================================================
		//================================================================================
		// MAIN FUNCTION
		//================================================================================
		IEnumerator main(){
		// Most waits in this coroutine equal the duration of the tween started just before, so
		// each step begins after the previous one finishes. For example, a 3-second cloud move is
		// followed by a 3-second wait.
		yield return new WaitForSeconds(1);
		movingWithTime("Clouds",0,0,true,3,"linear","none");
		yield return new WaitForSeconds(3);
		playSound("thunder");

		// i runs 1 to 4, enabling lightning on cloud1 to cloud4.
		for(int i=1; i<5; i++){
			GameObject.Find("cloud"+i).GetComponent<_2dxFX_LightningBolt>().enabled=true;
		}
		// Raises the overlay alpha by 0.01 every 0.02 s until it reaches 0.7. Starting from 0,
		// that is about 70 steps, roughly 1.4 s. The check runs before each step, so the loop
		// stops at the first value at or above 0.7.
		while( getAlphaSprite("overlay1")<0.7f){
			changeColorSprite("overlay1",1,1,1,getAlphaSprite("overlay1")+0.01f);
			yield return new WaitForSeconds(0.02f);
		}

			// Rain sound and particles run for 4 seconds, then stop.
			playSound("rain_s");
			playParticle("rain_p");
			yield return new WaitForSeconds(4);

		stopParticle("rain_p");
		stopSound("rain_s");
		yield return new WaitForSeconds(0.5f);

		// The same four clouds lose their lightning and get a fadeOut component each.
		for(int i=1; i<5; i++){
			GameObject.Find("cloud"+i).GetComponent<_2dxFX_LightningBolt>().enabled=false;
			GameObject.Find("cloud"+i).AddComponent<fadeOut>();
		}
		stopSound("thunder");
		playSound("country_s");
		// Lowers the alpha by 0.01 every 0.01 s until it is at or below 0, which is about 70 steps
		// from 0.7.
		while( getAlphaSprite("overlay1")>0){
			changeColorSprite("overlay1",1,1,1,getAlphaSprite("overlay1")-0.01f);
			yield return new WaitForSeconds(0.01f);
		}
		// Clouds slide to local x -9 over 3 s.
		movingWithTime("Clouds",-9,0,true,3,"linear","none");
		yield return new WaitForSeconds(3);
		stopSound("country_s");
		playSound("swish");
		// The prompt and clock slide in horizontally with easeOutBack over 0.5 s. getYPos keeps
		// their current local y.
		movingWithTime("monthsPrompt",-3.65f,getYPos("monthsPrompt"),true,0.5f,"easeOutBack","none");
		movingWithTime("Clock",4.9f,getYPos("Clock"),true,0.5f,"easeOutBack","none");
			yield return new WaitForSeconds(0.5f);
		playSound("clock_s");
		// Both hands turn toward z -9000 at fixed speeds with looptype "loop". They keep turning
		// until stopItween removes their tweens later in this coroutine.
		rotateWithSpeed("hour",0,0,-9000,true,100,"linear","loop");
		rotateWithSpeed("minutes",0,0,-9000,true,800,"linear","loop");
		GameObject.Find("overlay1").AddComponent<fadeIO>();
		GameObject.Find("overlay2").AddComponent<fadeIO>();
		yield return new WaitForSeconds(1);
		// Fades mediumPlants in by 0.005 every 0.01 s. From 0 to 1 that is about 200 steps, a
		// little over 2 s.
		while(getAlphaSprite("mediumPlants")<1){
			changeColorSprite("mediumPlants",1,1,1,getAlphaSprite("mediumPlants")+0.005f);
			yield return new WaitForSeconds(0.01f);
		}
		// Adding a Rigidbody2D puts "december" under 2D physics, so with default gravity it falls.
		// Later month objects are handled the same way.
		addRB2D("december");
		playSound("great");
		playSound("task_s");
		playParticle("task_p");
		while(getAlphaSprite("bigPlants")<1){
			changeColorSprite("bigPlants",1,1,1,getAlphaSprite("bigPlants")+0.005f);
			yield return new WaitForSeconds(0.01f);
		}
		addRB2D("january");
		playSound("yay");
		playSound("task_s");
		playParticle("task_p");
		// i runs 1 to 12, matching the twelve melons placed later. Each one scales to half size
		// over 3 s.
		for(int i=1; i<13; i++){
			scalingWithTime(shape+"Melon"+i,0.5f,0.5f,true,3,"linear","none");
		}
		yield return new WaitForSeconds(3);
		while(getAlphaSprite("veryBigPlants")<1){
			changeColorSprite("veryBigPlants",1,1,1,getAlphaSprite("veryBigPlants")+0.005f);
			yield return new WaitForSeconds(0.01f);
		}
		addRB2D("february");
		playSound("goodJob");
		playSound("task_s");
		playParticle("task_p");
		// "december" is removed after it has had time to fall.
		destroyGameObject("december");
		// The melons grow from half to full size over 3 s.
		for(int i=1; i<13; i++){
			scalingWithTime(shape+"Melon"+i,1f,1f,true,3,"linear","none");
		}
		yield return new WaitForSeconds(2);
		while(getAlphaSprite("veryBigPlants")>0){
			changeColorSprite("veryBigPlants",1,1,1,getAlphaSprite("veryBigPlants")-0.005f);
			yield return new WaitForSeconds(0.01f);
		}
		// Hides the Plants group by setting its scale to zero once veryBigPlants has faded out.
		changeScaleToZero("Plants");
		// bigPlants only fades to 0.5 alpha, not to 0.
		while(getAlphaSprite("bigPlants")>0.5f){
			changeColorSprite("bigPlants",1,1,1,getAlphaSprite("bigPlants")-0.01f);
			yield return new WaitForSeconds(0.02f);
		}

		addRB2D("march");
		playSound("welldone");
		playSound("task_s");
		playParticle("task_p");
		yield return new WaitForSeconds(0.5f);
		
		// The remaining month objects are destroyed and the clock hands' looping tweens are
		// stopped.
		destroyGameObject("january");
		destroyGameObject("february");
		stopItween("hour");
		stopItween("minutes");
		// The fadeIO components added earlier are removed, and then both overlay renderers are
		// disabled.
		Destroy(GameObject.Find("overlay1").GetComponent<fadeIO>());
		Destroy(GameObject.Find("overlay2").GetComponent<fadeIO>());
		SpriteRendererEnableDisable("overlay1",false);
		SpriteRendererEnableDisable("overlay2",false);
		yield return new WaitForSeconds(0.3f);
		stopSound("clock_s");
		playSound("swish");
		movingWithTime("monthsPrompt",-6.5f,getYPos("monthsPrompt"),true,0.5f,"easeInBack","none");
		movingWithTime("Clock",7.5f,getYPos("Clock"),true,0.5f,"easeInBack","none");
		yield return new WaitForSeconds(0.5f);
		// Scaled to zero only after its 0.5 s slide-out has finished.
		changeScaleToZero("monthsPrompt");
		// The truck becomes visible at scale 1 and drives to local x -1.7 over 3 s. Its four tyres
		// rotate toward -1500 degrees over the same 3 s.
		changeScaleToOne("truck");
		yield return new WaitForSeconds(0.2f);
		playSound("truck_s");
		movingWithTime("truck",-1.7f,getYPos("truck"),true,3,"linear","none");
		for(int i=1; i<5; i++){
			rotateWithTime("tyre"+i,0,0,-1500,true,3,"linear","none");
		}
		yield return new WaitForSeconds(3);
		stopSound("truck_s");
		playSound("guide_s1");
		yield return new WaitForSeconds(2);
		playSound("ding");
		// Arms the melon whose number equals GameManager.Instance.melonCount by giving it
		// ScaleBtnEffect and wfgDrag. Only that one melon is armed at a time.
		addScaleBtn(shape+"Melon"+GameManager.Instance.melonCount);
		addDrag(shape+"Melon"+GameManager.Instance.melonCount);
		
	}
	/// <summary>
	/// Takes the name of a melon object. It removes the melon's BoxCollider2D so the same melon
	/// cannot trigger again, hides "hand" and starts melonsAction.
	/// </summary>
	public void melons(string other){
		playSound("mouse_l");
		destroyBC2D(other);
		SpriteRendererEnableDisable("hand",false);
		StartCoroutine(melonsAction(other));
	}
	/// <summary>
	/// Hides the melon that was placed. For counts below 13 it shows the matching slot sprite, e.g.
	/// shape "heart" with count 3 shows "hm3". The shape is compared against
	/// GameManager.Instance.shape directly, not the cached field.
	/// </summary>
	IEnumerator melonsAction(string melon){
		SpriteRendererEnableDisable(melon,false);
		if(GameManager.Instance.melonCount<13){
		if(GameManager.Instance.shape=="circular"){
		SpriteRendererEnableDisable("cm"+GameManager.Instance.melonCount,true);
		} 
		if(GameManager.Instance.shape=="heart"){
		SpriteRendererEnableDisable("hm"+GameManager.Instance.melonCount,true);
		} 
		if(GameManager.Instance.shape=="square"){
		SpriteRendererEnableDisable("sm"+GameManager.Instance.melonCount,true);
		} 
		}
			
		// Praise sounds repeat every six counts: 1 and 7 play "great", and so on through 6 and 12,
		// which play "goodJob". Any other count plays no praise.
		if(GameManager.Instance.melonCount==1||GameManager.Instance.melonCount==7){
			playSound("great");
		}
		if(GameManager.Instance.melonCount==2||GameManager.Instance.melonCount==8){
			playSound("yay");
		}
		if(GameManager.Instance.melonCount==3||GameManager.Instance.melonCount==9){
			playSound("victory");
		}
		if(GameManager.Instance.melonCount==4||GameManager.Instance.melonCount==10){
			playSound("welldone");
		}
		if(GameManager.Instance.melonCount==5||GameManager.Instance.melonCount==11){
			playSound("veryNice");
		}
		if(GameManager.Instance.melonCount==6||GameManager.Instance.melonCount==12){
			playSound("goodJob");
		}
		playSound("task_s");
		playParticle("task_p");
		yield return new WaitForSeconds(0.5f);
		// The count is incremented only after the 0.5 s wait, so until then it still refers to the
		// melon just placed.
		GameManager.Instance.melonCount++;
		// Arms the next melon. After the twelfth melon the count becomes 13, so nothing is armed
		// and the ending block below runs instead.
		if(GameManager.Instance.melonCount<13){
		addScaleBtn(shape+"Melon"+GameManager.Instance.melonCount);
		addDrag(shape+"Melon"+GameManager.Instance.melonCount);
		}
		if(GameManager.Instance.melonCount==13){
			yield return new WaitForSeconds(0.5f);
			playSound("truck_s");
			// The truck drives to local x 7.7 over 3 s while the tyres rotate toward -1800
			// degrees. The following 4 s wait covers the move.
			movingWithTime("truck",7.7f,getYPos("truck"),true,3,"linear","none");
			for(int i=1; i<5; i++){
				rotateWithTime("tyre"+i,0,0,-1800,true,3,"linear","none");
			}
			yield return new WaitForSeconds(4);
			stopSound("truck_s");
			playSound("tada");
			playSound("drumBeat");
			playParticle("stars");
			yield return new WaitForSeconds(2);
			playSound("celebration");
			yield return new WaitForSeconds(1);
			playSound("swish");
			// nextBtn bounces to (3.8, 1.2) over 1 s. Its tk2dButton is enabled only after that
			// tween has finished.
			movingWithTime("nextBtn",3.8f,1.2f,true,1.0f,"easeOutBounce","none");
			yield return new WaitForSeconds(1);
			buttonEnableDisable("nextBtn",true);
			GameObject.Find("nextBtn").AddComponent<LeftArrowEffect>();
		}
	
	}
	/// <summary>
	/// Plays the button sound, then calls nextAction after 0.5 s through Invoke. Invoke finds the
	/// method by its string name, so renaming nextAction breaks this without a compile error.
	/// </summary>
	void next(){
	playSound("btnSound");
	Invoke("nextAction",0.5f);
		
	}
	void nextAction(){
	Debug.Log("Next");
	// Loads the scene at build index 16.
	Application.LoadLevel(16);
	}
	//================================================================================
		// END - MAIN FUNCTION
		//================================================================================
		//================================================================================
		// UPDATE FUNCTION
		//================================================================================
		void Update () {
		}

		//================================================================================
		// END - UPDATE FUNCTION
		//================================================================================
		//================================================================================
		// GENERAL FUNCTIONS
		//================================================================================
		float minX(string name){
		// These four helpers return world-space bounds of the object's Renderer, not its local
		// position.
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.x;
		}
		float minY(string name){
		return GameObject.Find(name).GetComponent<Renderer>().bounds.min.y;
		}
		float maxX(string name){
		return GameObject.Find(name).GetComponent<Renderer>().bounds.max.x;
		}
		float maxY(string name){
		return GameObject.Find(name).GetComponent<Renderer>().bounds.max.y;
		}
		void addDownArrow(string name){
		GameObject.Find(name).AddComponent<DownArrowEffect>();
		}
		void enableDisableBC(string name,bool flag){
		GameObject.Find(name).GetComponent<BoxCollider>().enabled=flag;
		}
		void enableDisableBC2D(string name,bool flag){
		GameObject.Find(name).GetComponent<BoxCollider2D>().enabled=flag;
		}
		void destroyBtn(string Oname){
		Destroy(GameObject.Find(Oname).GetComponent<tk2dButton>());
		}
		void changeScaleToZero(string name){
		// A Vector2 assigned to localScale converts to a Vector3 with z set to 0. This also holds
		// for changeScaleToOne, changeScale and changeScaleOfGameObject.
		GameObject.Find(name).transform.localScale=new Vector2(0.0f,0.0f);
		}
		void changeScaleToOne(string name){
		GameObject.Find(name).transform.localScale=new Vector2(1.0f,1.0f);
		}
		void addBtnEffect(string name){
		GameObject.Find(name).AddComponent<ButtonEffect>();
		}
		void enableDisableCC(string name,bool flag){
		GameObject.Find(name).GetComponent<CapsuleCollider>().enabled=flag;
		}
		void enableDisablePC(string name,bool flag){
		GameObject.Find(name).GetComponent<PolygonCollider2D>().enabled=flag;
		}
		void moveOnPathTime(string nameOfGameObject, string pathName, float t, string easetype, string looptype){
		// Moves along a named iTweenPath. This version takes a duration, while moveOnPathSpeed
		// takes a speed.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path",iTweenPath.GetPath(pathName),"time",t,"easetype",easetype,"looptype",looptype));
		}
		void moveOnPathSpeed(string nameOfGameObject, string pathName, float v, string easetype, string looptype){
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("path",iTweenPath.GetPath(pathName),"speed",v,"easetype",easetype,"looptype",looptype));
		}
		void destroyButton(string name){
		Destroy(GameObject.Find(name).GetComponent<tk2dButton>());
		}
		void changeText(string name,string text){
		GameObject.Find(name).GetComponent<tk2dTextMesh>().text=text;
		}
		void changeSpriteOrder(string name, int order){
		GameObject.Find(name).GetComponent<SpriteRenderer>().sortingOrder=order;
		}
		void addBC2D(string name){
		GameObject.Find(name).AddComponent<BoxCollider2D>();
		}
/// <summary>
/// Used by main so that the month objects fall under physics.
/// </summary>
void addRB2D(string name){
		GameObject.Find(name).AddComponent<Rigidbody2D>();
		}
		void destroyBC(string name){
		Destroy(GameObject.Find(name).GetComponent<BoxCollider>());
		}
		void destroyBC2D(string name){
		Destroy(GameObject.Find(name).GetComponent<BoxCollider2D>());
		}
		/// <summary>
		/// Removes the drag component from an object passed in directly, not one found by name.
		/// </summary>
		void destroyGOdrag(GameObject other){
		Destroy(other.GetComponent<wfgDrag>());
		}
		void destroyGOscaleBtnEffect(GameObject other){
		Destroy(other.GetComponent<ScaleBtnEffect>());
		}
		void destroyScaleBtn(string name){
		Destroy(GameObject.Find(name).GetComponent<ScaleBtnEffect>());
		}
		void changeScaleOfGameObject(GameObject other, float xVal,float yVal){
		other.transform.localScale=new Vector2(xVal,yVal);
		}
		void destroyGameObject(string name){
		Destroy(GameObject.Find(name));
		}
		void changeParentToNull(string name){
		GameObject.Find(name).transform.parent=null;
		}
		void changeParent(string child, string parent){
		GameObject.Find(child).transform.parent=GameObject.Find(parent).transform;
		}
		/// <summary>
		/// Reads alpha from a tk2dSprite. getAlphaSprite below reads from a SpriteRenderer, and
		/// that is the one main's fades use.
		/// </summary>
		float getAlpha(string name){
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
		}
		float getAlphaSprite(string name){
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;
		}
		float getXPos(string name){
		return GameObject.Find(name).transform.localPosition.x;
		}
		float getXScale(string name){
		return GameObject.Find(name).transform.localScale.x;
		}
		/// <summary>
		/// Returns local y. main passes it to keep an object's height while a tween moves it
		/// horizontally.
		/// </summary>
		float getYPos(string name){
		return GameObject.Find(name).transform.localPosition.y;	
		}
		float getYScale(string name){
		return GameObject.Find(name).transform.localScale.y;
		}
		
		void changeSortingOrder(string name, int order){
		GameObject.Find(name).GetComponent<Renderer>().sortingOrder=order;		
		}
		void changeColor(string name,float r,float g,float b,float a){
		GameObject.Find(name).GetComponent<tk2dSprite>().color=new Color(r,g,b,a);
		}
		void changeColorSprite(string name,float r,float g,float b,float a){
		// Replaces the whole color, so the fades, which pass 1,1,1, also reset any tint to white.
		GameObject.Find(name).GetComponent<SpriteRenderer>().color=new Color(r,g,b,a);
		}

		void stopItween(string name){
		// iTween.Stop removes every tween running on that object.
		iTween.Stop(GameObject.Find(name));
		}
		void addScaleBtn(string name){
		GameObject.Find(name).AddComponent<ScaleBtnEffect>();
		}
		void addDrag(string name){
		GameObject.Find(name).AddComponent<wfgDrag>();
		}
		void changeRotation(string name,float xRot,float yRot,float zRot){
		GameObject.Find(name).transform.localRotation=Quaternion.Euler(xRot, yRot, zRot);
		}
		void addRotation(string name,float xRot,float yRot,float zRot){
		GameObject.Find(name).transform.Rotate(new Vector3(xRot,yRot,zRot));
		}
		void changeScale(string name,float xVal,float yVal){
		GameObject.Find(name).transform.localScale=new Vector2(xVal,yVal);
		}
		void changePosition(string name,float xPos,float yPos){
		// Assigning a Vector2 sets local z to 0.
		GameObject.Find(name).transform.localPosition=new Vector2(xPos,yPos);
		}
		void playSound(string name){
		// Each sound is its own scene object with an AudioSource, and the string is that object's
		// name.
		GameObject.Find(name).GetComponent<AudioSource>().Play();
		}
		void stopSound(string name){
		GameObject.Find(name).GetComponent<AudioSource>().Stop();
		}
		void playParticle(string name){
		GameObject.Find(name).GetComponent<ParticleSystem>().Play();
		}
		void stopParticle(string name){
		GameObject.Find(name).GetComponent<ParticleSystem>().Stop();
		}
		void movingWithDelayedSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v , float dt, string easetype, string looptype){
		// With islocal true the target x and y are in the parent's space. The "delay" value holds
		// the tween back for dt seconds.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xPos,"y",yPos,"islocal",local,"speed",v,"delay",dt,"easetype",easetype,"looptype",looptype));			
		}
		void movingWithSpeed(string nameOfGameObject, float xPos, float yPos, bool local, float v , string easetype, string looptype){
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xPos,"y",yPos,"islocal",local,"speed",v,"easetype",easetype,"looptype",looptype));			
		}
		void movingWithDelayedTime(string nameOfGameObject, float xPos, float yPos, bool local, float t , float dt, string easetype, string looptype){
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xPos,"y",yPos,"islocal",local,"time",t,"delay",dt,"easetype",easetype,"looptype",looptype));			
		}
		void movingWithTime(string nameOfGameObject, float xPos, float yPos, bool local, float t , string easetype, string looptype){
		// The tween lasts t seconds, whatever the distance. main's waits rely on this.
		iTween.MoveTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xPos,"y",yPos,"islocal",local,"time",t,"easetype",easetype,"looptype",looptype));			
		}
		void scalingWithTime(string nameOfGameObject, float xVal,float yVal, bool local, float t , string easetype, string looptype){
		// Scales to absolute x and y values over t seconds.
		iTween.ScaleTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xVal,"y",yVal,"islocal",local,"time",t,"easetype",easetype,"looptype",looptype));			
		}
		void rotateWithTime(string nameOfGameObject, float xRot,float yRot,float zRot, bool local, float t , string easetype, string looptype){
		// Rotates toward absolute Euler angles in degrees over t seconds.
		iTween.RotateTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xRot,"y",yRot,"z",zRot,"islocal",local,"time",t,"easetype",easetype,"looptype",looptype));			
		}
		void rotateWithSpeed(string nameOfGameObject, float xRot,float yRot,float zRot, bool local, float v , string easetype, string looptype){
		// Same rotation as above, but speed-based, so the duration depends on the angle to cover.
		iTween.RotateTo(GameObject.Find(nameOfGameObject), iTween.Hash("x",xRot,"y",yRot,"z",zRot,"islocal",local,"speed",v,"easetype",easetype,"looptype",looptype));			
		}
		void buttonEnableDisable(string name,bool flag){
		// Enables or disables only the tk2dButton component. The object stays visible either way.
		GameObject.Find(name).GetComponent<tk2dButton>().enabled=flag;
		}
		void meshEnableDisable(string name,bool flag){
		GameObject.Find(name).GetComponent<MeshRenderer>().enabled=flag;
		}
		void SpriteRendererEnableDisable(string name,bool flag){
		// Hides or shows the sprite without deactivating the object, so GameObject.Find can still
		// locate it.
		GameObject.Find(name).GetComponent<SpriteRenderer>().enabled=flag;
		}
		//================================================================================
		// END - GENERAL FUNCTIONS
		//================================================================================
	}
