using UnityEngine;
using System.Collections;

// Level 0: the home screen.
public class HomeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ShowAds.Instance.InitializeAds ();
	}

	void play () {
		Application.LoadLevel (1);
	}
}
