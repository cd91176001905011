/*
 * Runs a title screen: on start it brings the BGS audio to full volume, starts it if stopped,
 * shows a bottom banner and loops a bouncing tween on the Text object; P, More and Next open pages
 * or load scene 1, and Escape quits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Script0 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (movement ());
		// Volume is reset even when already playing, so only a stopped source is restarted.
		GameObject.Find ("BGS").GetComponent<AudioSource> ().volume = 1;
		if (GameObject.Find ("BGS").GetComponent<AudioSource> ().isPlaying == false) {
			GameObject.Find ("BGS").GetComponent<AudioSource> ().Play ();
			}
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
		}

	IEnumerator movement () {
		int	i = 0;
		// Each pass takes 4 seconds, so the loop ends after roughly 400000 seconds.
		while(i< 100000){
			GameObject.Find ("Text").transform.DOMoveY (3.28f, 1).SetEase (Ease.OutBounce).SetDelay (1);
			// Waits out the 1 second delay plus the 1 second drop before rising.
			yield return new WaitForSeconds (2);
			// The 2 second rise matches the following wait, so tweens never overlap.
			GameObject.Find ("Text").transform.DOMoveY (3.77f, 2);
			yield return new WaitForSeconds (2);
			i++;
		}
	}
	void P(){
		Application.OpenURL ("http://sample-studio.example/p/privacy.html");
	}
	void More(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}

	void Next(){
		SceneManager.LoadScene (1);
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
	}
}
