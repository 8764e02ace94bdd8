using UnityEngine;
using System.Collections;

// Lets the player drag the object; the level's drop handler (shovel, plants, melons, ...) takes it from there.
public class wfgDrag : MonoBehaviour {

	private Vector3 offset;
	private bool draging;

	// Use this for initialization
	void Start () {
		// the drop handlers destroy the collider before they add the drag again
		if (GetComponent<Collider2D> () == null) {
			gameObject.AddComponent<BoxCollider2D> ();
		}
	}

	void OnMouseDown () {
		if (!GameManager.Instance.isDraging) {
			GameManager.Instance.isDraging = draging = true;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
		}
	}

	void OnMouseDrag () {
		if (draging) {
			Vector3 pointer = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
			transform.position = new Vector3 (pointer.x, pointer.y, transform.position.z);
		}
	}

	void OnMouseUp () {
		if (draging) {
			GameManager.Instance.isDraging = draging = false;
		}
	}
}
