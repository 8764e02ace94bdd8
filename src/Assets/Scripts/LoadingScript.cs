using UnityEngine;
using System.Collections;

// Level 20: shows the loading screen, then loads the level that the last one set in GameManager.
public class LoadingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (main ());
	}

	IEnumerator main () {
		yield return new WaitForSeconds (1f);
		Application.LoadLevel (GameManager.Instance.nextLevel);
	}
}
