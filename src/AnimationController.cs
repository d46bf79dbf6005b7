/*
 * Runs a timed intro sequence. Start schedules Invoke calls that move counter from 1 to 2 to 3 and
 * finally load scene 1. Every frame, Update activates the animation object and camera/listener
 * pair for the current counter value. The OnGUI button skips straight to the same scene load.
 */
using UnityEngine;
using System.Collections;

public class AnimationController : MonoBehaviour {

	public GameObject AnimationPlay1, AnimationPlay2, AnimationPlay3;
	public Camera Cam1, Cam3;
	public AudioListener Listener1, Listener2;
	public GameObject AudioSpeech;
	int counter = 1;
	public GUISkin mySkin;

	// Use this for initialization
	void Start () {
		// Schedule: speech at 3.5 s, stage 2 at 11.5 s, stage 3 at 21.5 s, scene load at 38.5 s.
		// Invoke finds these methods by name, so renaming one silently drops its step.
		Invoke ("Speech", 3.5f);
		Invoke ("CounterFalse1", 11.5f);
		Invoke ("CounterFalse2", 21.5f);
		Invoke ("ApplicationLoad", 38.5f);
	}
	
	// Update is called once per frame
	void Update () {

		// Reapplies the stage's state every frame rather than on change. In stage 2, neither
		// managed camera nor listener is enabled.
		switch (counter) {
		case 1:
			AnimationPlay1.SetActive (true);
			AnimationPlay2.SetActive (false);
			AnimationPlay3.SetActive (false);
			Cam1.enabled = true;
			Cam3.enabled = false;
			Listener1.enabled = true;
			Listener2.enabled = false;
			break;
		case 2:
			AnimationPlay2.SetActive (true);
			AnimationPlay1.SetActive (false);
			AnimationPlay3.SetActive (false);
			Cam1.enabled = false;
			Cam3.enabled = false;
			Listener1.enabled = false;
			Listener2.enabled = false;
			break;
		case 3:
			AnimationPlay3.SetActive (true);
			AnimationPlay2.SetActive (false);
			AnimationPlay1.SetActive (false);
			Cam1.enabled = false;
			Cam3.enabled = true;
			Listener1.enabled = false;
			Listener2.enabled = true;
			break;
		}
	}

	void OnGUI(){
		GUI.skin = mySkin;
		// Position and size are fractions of the screen (82% across and down, 14% by 8%), so the
		// button scales with resolution.
		if (GUI.Button (new Rect (Screen.width*0.82F,Screen.height*0.82F,Screen.width*0.14F,Screen.height*0.08F), string.Empty,mySkin.customStyles[57])) {
			StartCoroutine(Load ());
			Application.LoadLevel(1);
		}
	}

	void CounterFalse1(){
		counter = 2;
	}

	void CounterFalse2(){
		counter = 3;
	}

	void Speech(){
		AudioSpeech.SetActive (true);
	}

	void ApplicationLoad(){
		StartCoroutine(Load ());
		Application.LoadLevel(1);
	}
	
	
	/// <summary>
	/// StartCoroutine runs this up to the yield at once, so the device busy indicator starts before
	/// the synchronous LoadLevel call that follows.
	/// </summary>
	IEnumerator Load(){
		Handheld. SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0);
	}
}
