/*
 * Runs a step-by-step assembly scene in which a motor and pipe pieces slide in, are dragged one at
 * a time, and then drive a sprinkler on/off sequence before the next scene loads. Start fixes the
 * camera and launches main, which brings in the motor and first two parts and makes only the motor
 * draggable. Each public Motor/PartN handler hides its dragged piece, reveals the matching target
 * sprite and passes the drag to the next part. Part2, Part6 and Part10 instead start a coroutine
 * that scales and slides in the next batch. The last batch brings in the on/off buttons, whose
 * handlers start and stop nine water particle systems and then load scene 20.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class WaterSystemScript : MonoBehaviour {
    // Use this for initialization
    void Start () {

        // Each lookup calls GameObject.Find again, so a camera not named "tk2dCamera" makes these
        // lines throw a NullReferenceException.
        GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
        GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

        // Start does not wait for main; the coroutine's delays run across later frames.
        StartCoroutine (main ());
    }

    // main 
    IEnumerator main()
    {
        // Scale is set before the slide so the pieces already have their final size when they
        // move; part2 keeps its current X scale and only its Y becomes 0.8.
        changeScale ("motor", 0.7f, 0.8f);
        changeScale ("part2", getXScale ("part2"), 0.8f);
        changeScale ("part1", 0.7f, 0.8f);

        // This one-second pause comes before the slide-in, which itself lasts one second.
        yield return new WaitForSeconds (1f);

        playSound ("slider_s");
        // Passing getXPos as the target X leaves X unchanged, so only local Y moves, for example
        // motor to -1.85 over 1 s with an overshooting easeOutBack; looptype "none" plays the
        // tween once.
        movingWithTime ("motor", getXPos ("motor"), -1.85f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part1", getXPos ("part1"), -0.1f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part2", getXPos ("part2"), 1.5f, true, 1f, "easeOutBack", "none");

        // Waiting the full tween time means the drag is added only after the pieces have settled.
        yield return new WaitForSeconds (1f);
        // Only the motor becomes draggable here; part1 and part2 get their drag later through the
        // Motor and Part1 handlers.
        addScaleBtn ("motor");
        addDrag ("motor");
    }

    /// <summary>
    /// Every placement handler follows one order: sound, remove collider, show target, hide piece,
    /// then hand over to the next piece or batch.
    /// </summary>
    public void Motor()
    {
        playSound ("mouse_l");
        // Destroy is deferred until the end of the frame, so the collider still exists for the
        // rest of this call.
        destroyBC2D ("motor");
        // An opaque white tint shows the target sprite in its own colors.
        changeColorSprite ("actualMotor", 1f, 1f, 1f, 1f);
        // Only the renderer is turned off; the object and the components added to it stay in the
        // scene.
        SpriteRendererEnableDisable ("motor", false);

        addScaleBtn ("part1");
        addDrag ("part1");
    }

    public void Part1()
    {
        playSound ("mouse_l");
        destroyBC2D ("part1");
        changeColorSprite ("pipe1", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part1", false);

        addScaleBtn ("part2");
        addDrag ("part2");
    }

    /// <summary>
    /// Part2 ends the first batch, so no drag is handed over directly; part2Action adds it to part3
    /// after the next slide-in.
    /// </summary>
    public void Part2()
    {
        playSound ("mouse_l");
        destroyBC2D ("part2");
        changeColorSprite ("pipe2", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part2", false);

        StartCoroutine (part2Action ());
    }

    public void Part3()
    {
        playSound ("mouse_l");
        destroyBC2D ("part3");
        changeColorSprite ("pipe3", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part3", false);

        addScaleBtn ("part4");
        addDrag ("part4");
    }

    public void Part4()
    {
        playSound ("mouse_l");
        destroyBC2D ("part4");
        changeColorSprite ("pipe4", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part4", false);

        addScaleBtn ("part5");
        addDrag ("part5");
    }

    public void Part5()
    {
        playSound ("mouse_l");
        destroyBC2D ("part5");
        changeColorSprite ("pipe5", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part5", false);

        addScaleBtn ("part6");
        addDrag ("part6");
    }

    public void Part6()
    {
        playSound ("mouse_l");
        destroyBC2D ("part6");
        changeColorSprite ("pipe6", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part6", false);

        StartCoroutine (part6Action ());
    }

    public void Part7()
    {
        playSound ("mouse_l");
        destroyBC2D ("part7");
        changeColorSprite ("pipe7", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part7", false);

        addScaleBtn ("part8");
        addDrag ("part8");
    }

    public void Part8()
    {
        playSound ("mouse_l");
        destroyBC2D ("part8");
        changeColorSprite ("pipe8", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part8", false);

        addScaleBtn ("part9");
        addDrag ("part9");
    }

    public void Part9()
    {
        playSound ("mouse_l");
        destroyBC2D ("part9");
        changeColorSprite ("pipe9", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part9", false);

        addScaleBtn ("part10");
        addDrag ("part10");
    }

    public void Part10()
    {
        playSound ("mouse_l");
        destroyBC2D ("part10");
        changeColorSprite ("pipe10", 1f, 1f, 1f, 1f);
        SpriteRendererEnableDisable ("part10", false);

        StartCoroutine (part10Action ());
    }

    // Coroutine Part2
    IEnumerator part2Action()
    {
        yield return new WaitForSeconds (0.2f);

        // The loop covers i = 3 to 6, giving "part3" through "part6".
        for (int i = 3; i < 7; i++) {
            changeScale ("part" + i, 0.7f, 0.8f);
        }

        // part6Action and part10Action set these same renderers to enabled again, which has no
        // further effect once they are on.
        meshEnableDisable ("dm1", true);
        meshEnableDisable ("dm2", true);

        yield return new WaitForSeconds (0.5f);
        playSound ("slider_s");

        // Target Y values -1.8, -0.65, 0.15 and 1.2 set the four parts of this batch apart; X
        // stays put as in main.
        movingWithTime ("part3", getXPos ("part3"), -1.8f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part4", getXPos ("part4"), -0.65f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part5", getXPos ("part5"), 0.15f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part6", getXPos ("part6"), 1.2f, true, 1f, "easeOutBack", "none");

        yield return new WaitForSeconds (1f);
        // Only part3 becomes draggable; Part3, Part4 and Part5 then pass the drag on to part4,
        // part5 and part6 in turn.
        addScaleBtn ("part3");
        addDrag ("part3");
    }

    // Coroutine Part6
    IEnumerator part6Action()
    {
        meshEnableDisable ("dm1", true);
        meshEnableDisable ("dm2", true);
        yield return new WaitForSeconds (0.2f);

        // The loop covers i = 7 to 10, giving "part7" through "part10".
        for (int i = 7; i < 11; i++) {
            changeScale ("part" + i, 0.7f, 0.8f);
        }

        yield return new WaitForSeconds (0.5f);
        playSound ("slider_s");

        movingWithTime ("part7", getXPos ("part7"), -2f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part8", getXPos ("part8"), -1.1f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part9", getXPos ("part9"), 0f, true, 1f, "easeOutBack", "none");
        movingWithTime ("part10", getXPos ("part10"), 1.1f, true, 1f, "easeOutBack", "none");

        yield return new WaitForSeconds (1f);
        // part7 starts the third chain, which Part7 to Part9 pass on up to part10.
        addScaleBtn ("part7");
        addDrag ("part7");
    }

    // Coroutine Part10
    IEnumerator part10Action()
    {
        yield return new WaitForSeconds (0.2f);
        meshEnableDisable ("dm1", true);
        meshEnableDisable ("dm2", true);

        // Both buttons take the same 0.25 scale that sprinklersOn and sprinklersOff restore later.
        changeScale ("onBtn", 0.25f, 0.25f);
        changeScale ("offBtn", 0.25f, 0.25f);

        yield return new WaitForSeconds (0.5f);
        playSound ("slider_s");

        // offBtn goes to local Y -1.1 and onBtn to Y 0, each keeping its current X.
        movingWithTime ("offBtn", getXPos ("offBtn"), -1.1f, true, 1f, "easeOutBack", "none");
        movingWithTime ("onBtn", getXPos ("onBtn"), 0f, true, 1f, "easeOutBack", "none");

        yield return new WaitForSeconds (1f);
        // Only the on button gets the effect and an enabled tk2dButton here; the off button is
        // enabled later by sprinklersAction.
        addBtnEffect ("onBtn");
        buttonEnableDisable ("onBtn", true);
    }

    // Sprinkler On
    void sprinklersOn()
    {
        playSound ("btnSound");
        // iTween.Stop ends every iTween on the button, and the scale reset right after puts it
        // back at 0.25 in case it was stopped mid-animation.
        stopItween ("onBtn");
        changeScale ("onBtn", 0.25f, 0.25f);
        // Disabling the button before starting the coroutine blocks a second press from starting
        // the sprinklers twice.
        buttonEnableDisable ("onBtn", false);
        StartCoroutine (sprinklersAction ());
    }

    // Coroutine SprinklersAction
    IEnumerator sprinklersAction()
    {
        yield return new WaitForSeconds (0.2f);
        playSound ("shower_s");
        // The loop covers i = 1 to 9, giving "w1" through "w9"; stopping them in sprinklersOff
        // uses the same range.
        for (int i = 1; i < 10; i++) {
            playParticle ("w" + i);
        }

        // The off button becomes active only after five seconds, so the water always runs at least
        // that long.
        yield return new WaitForSeconds (5f);
        addBtnEffect ("offBtn");
        buttonEnableDisable ("offBtn", true);
    }

    // Sprinkler Off
    void sprinklersOff()
    {
        playSound ("btnSound1");
        // The shower sound is stopped by name, since playSound starts it without any link back to
        // this handler.
        stopSound ("shower_s");
        stopItween ("offBtn");
        changeScale ("offBtn", 0.25f, 0.25f);
        buttonEnableDisable ("offBtn", false);

        for (int i = 1; i < 10; i++) {
            stopParticle ("w" + i);
        }

        // next is started only after all nine particle systems have been told to stop.
        StartCoroutine (next());
    }

    // Coroutine Next
    IEnumerator next()
    {
        yield return new WaitForSeconds (0.5f);
        playSound ("tada");
        playSound ("drumBeat");
        playParticle ("stars");
        // The value is stored on the GameManager singleton before the scene change.
        GameManager.Instance.nextLevel = 7;

        // The three-second wait lets the sounds and star particles play before the scene is
        // replaced.
        yield return new WaitForSeconds (3f);
        Debug.Log("next");
        // The scene is chosen by build index, so reordering scenes in the build settings changes
        // which one loads.
        Application.LoadLevel(20);
    }
    // Update is called once per frame
    void Update () {
        
    }

    float minX(string name)
    {
        // Renderer bounds are in world space, unlike the local positions read by getXPos and
        // getYPos.
        return GameObject.Find (name).GetComponent<Renderer> ().bounds.min.x;
    }

    float minY(string name)
    {
        return  GameObject.Find (name).GetComponent<Renderer> ().bounds.min.y;
    }

    float maxX(string name)
    {
        return  GameObject.Find (name).GetComponent<Renderer> ().bounds.max.x;
    }

    float maxY(string name)
    {
        return  GameObject.Find (name).GetComponent<Renderer> ().bounds.max.y;
    }

    void addDownArrow(string name)
    {
        // AddComponent does not check for an existing copy, so calling this twice on one object
        // adds two components; the same holds for every add helper below.
        GameObject.Find (name).AddComponent<DownArrowEffect> ();
    }

    void enableDisableBC(string name, bool flag)
    {
        GameObject.Find (name).GetComponent<BoxCollider> ().enabled = flag;
    }

    void enableDisableBC2D(string name, bool flag)
    {
        GameObject.Find (name).GetComponent<BoxCollider2D> ().enabled = flag;
    }

    void destroyBtn(string Oname)
    {
        Destroy (GameObject.Find (Oname).GetComponent<tk2dButton> ());
    }

    void changeScaleToZero(string name)
    {
        GameObject.Find (name).transform.localScale = new Vector2 (0f, 0f);
    }

    void changeScaleToOne(string name)
    {
        GameObject.Find (name).transform.localScale = new Vector2 (1f, 1f);
    }

    void addBtnEffect(string name)
    {
        GameObject.Find (name).AddComponent<ButtonEffect> ();
    }

    void enableDisableCC(string name, bool flag)
    {
        GameObject.Find (name).GetComponent<CapsuleCollider> ().enabled = flag;
    }

    void enableDisablePC(string name, bool flag)
    {
        GameObject.Find (name).GetComponent<PolygonCollider2D> ().enabled = flag;
    }

    void moveOnPathTime(string nameOfGameObject, string pathName, float t, string easetype, string looptype)
    {
        // The path is looked up by name among iTweenPath components and followed over a fixed time
        // t.
        iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path", iTweenPath.GetPath (pathName), "time", t, "easetype", easetype, "looptype", looptype));
    }

    void moveOnPathSpeed(string nameOfGameObject, string pathName, float v, string easetype, string looptype)
    {
        // Same path move as moveOnPathTime, but the duration comes from speed v instead of a fixed
        // time.
        iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("path", iTweenPath.GetPath (pathName), "speed", v, "easetype", easetype, "looptype", looptype));
    }

    void destroyButton(string name)
    {
        Destroy (GameObject.Find (name).GetComponent<tk2dButton> ());

    }

    void changeText(string name, string text)
    {
        GameObject.Find (name).GetComponent<tk2dTextMesh> ().text = text;
    }

    void changeSpriteOrder(string name, int order)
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

    /// <summary>
    /// Taking a GameObject instead of a name skips the Find lookup, so it also works on objects
    /// whose names are not unique.
    /// </summary>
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

    void changeScaleOfGameObject(GameObject other, float xVal, float yVal)
    {
        // Converting the Vector2 sets local Z scale to 0, as changeScale does.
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

    void changeParent(string child, string parent)
    {
        // Both names are looked up separately; a missing parent throws before the child is
        // changed.
        GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
    }

    float getAlpha(string name)
    {
        // Reads alpha from a tk2dSprite; getAlphaSprite is the SpriteRenderer counterpart.
        return GameObject.Find (name).GetComponent<tk2dSprite>().color.a;
    }

    float getAlphaSprite(string name)
    {
        return GameObject.Find (name).GetComponent<SpriteRenderer>().color.a;
    }

    float getXPos(string name)
    {
        // Returns local X, the same space movingWithTime tweens in when "islocal" is true.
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

    void changeColor(string name, float r, float g, float b, float a)
    {
        GameObject.Find (name).GetComponent<tk2dSprite> ().color = new Color (r, g, b, a);
    }

    void changeColorSprite(string name, float r, float g, float b, float a)
    {
        GameObject.Find (name).GetComponent<SpriteRenderer> ().color = new Color (r, g, b, a);
    }

    void stopItween(string name)
    {
        iTween.Stop (GameObject.Find (name));
    }

    void addScaleBtn(string name)
    {
        GameObject.Find (name).AddComponent<ScaleBtnEffect> ();
    }

    void addDrag(string name)
    {
        GameObject.Find (name).AddComponent<wfgDrag> ();
    }

    void changeRotation(string name, float xRot, float yRot, float zRot)
    {
        GameObject.Find (name).transform.localRotation = Quaternion.Euler (xRot, yRot, zRot);
    }

    void addRotation(string name, float xRot, float yRot, float zRot)
    {
        GameObject.Find (name).transform.Rotate (new Vector3 (xRot, yRot, zRot));
    }

    /// <summary>
    /// The Vector2 converts to a Vector3 with Z 0, so changeScale("part3", 0.7f, 0.8f) leaves a
    /// local scale of (0.7, 0.8, 0).
    /// </summary>
    void changeScale(string name, float xVal, float yVal)
    {
        GameObject.Find (name).transform.localScale = new Vector2 (xVal, yVal);
    }

    void changePosition(string name, float xPos, float yPos)
    {
        // Like changeScale, this sets local Z to 0.
        GameObject.Find (name).transform.localPosition = new Vector2 (xPos, yPos);
    }

    void playSound(string name)
    {
        // AudioSource.Play restarts a clip that is already playing, so repeated calls restart it
        // from the beginning.
        GameObject.Find (name).GetComponent<AudioSource>().Play();
    }

    void stopSound(string name)
    {
        GameObject.Find (name).GetComponent<AudioSource>().Stop();
    }

    void playParticle(string name)
    {
        ParticleSystem particle = GameObject.Find (name).GetComponent<ParticleSystem>();
        particle.Play ();
    }

    void stopParticle(string name)
    {
        ParticleSystem particle = GameObject.Find (name).GetComponent<ParticleSystem>();
        particle.Stop ();
    }

    void movingWithTime(string nameOfGameObject, float xPos, float yPos, bool local, float t, string easetype, string looptype)
    {
        // Only X and Y are given; both are local coordinates when local is true, and t is the
        // duration in seconds.
        iTween.MoveTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xPos, "y", yPos, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
    }

    void scalingWithTime(string nameOfGameObject, float xVal, float yVal, bool local, float t, string easetype, string looptype)
    {
        // Scales toward xVal and yVal over t seconds using the same option keys as movingWithTime.
        iTween.ScaleTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xVal, "y", yVal, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
    }

    void rotateWithTime(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float t, string easetype, string looptype)
    {
        iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xRot, "y", yRot, "z", zRot, "islocal", local, "time", t, "easetype", easetype, "looptype", looptype));
    }

    void rotateWithSpeed(string nameOfGameObject, float xRot, float yRot, float zRot, bool local, float v, string easetype, string looptype)
    {
        // Uses speed v instead of a fixed time, so the duration depends on how far the rotation
        // has to turn.
        iTween.RotateTo (GameObject.Find (nameOfGameObject), iTween.Hash ("x", xRot, "y", yRot, "z", zRot, "islocal", local, "speed", v, "easetype", easetype, "looptype", looptype));
    }

    void buttonEnableDisable(string name, bool flag)
    {
        // This toggles only the tk2dButton component; the object and its renderer stay visible.
        GameObject.Find (name).GetComponent<tk2dButton> ().enabled = flag;
    }

    void meshEnableDisable(string name, bool flag)
    {
        // Throws if the object has no MeshRenderer; dm1 and dm2 are switched through this.
        GameObject.Find (name).GetComponent<MeshRenderer> ().enabled = flag;
    }

    void SpriteRendererEnableDisable(string name, bool flag)
    {
        GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled = flag;
    }

  
}
