/*
 * Drives the ice-cream choice screen: Start resets the scoop count that Drag_Item increments,
 * scrolls list P from 1 to 0 and shows a banner. Icecreamss stores the chosen index, removes the
 * list, shows the panel with the matching item and slides the bowl in. Btn loads the next scene by
 * build index.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class IceCreamScene : MonoBehaviour
{

	public GameObject Paneeel;

	public GameObject [] Itemsss;

	void Start ()
	{

		GameManager.Instance.Value = 0;

		StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(),1f,0f,2f));
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);

	}




	IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition ,float endPosition, float duration) {

	yield return new WaitForSeconds(0.5f);

	    print ("L");

		 float t0 = 0;

		 while(t0 < 1f) {

		 // With a duration of 2 at 60 fps, t0 grows about 0.0083 per frame, so the scroll takes
		 // about 120 frames; Mathf.Lerp clamps the last step that overshoots 1.
		 t0 += Time.deltaTime / duration;

		 scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
		 scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
	    yield return null;
		 }



	}



	public void Icecreamss (int select)
	{

		GameManager.Instance.Ice = select;

		GameObject.Find ("10").GetComponent<AudioSource> ().Play ();

		Debug.Log ("cream" + select);

		Destroy (GameObject.Find ("P"));

		Paneeel.SetActive (true);

		Itemsss [select].SetActive (true);

		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("bowl").transform.DOMoveX (-0.22f, 0.5f).SetEase(Ease.InOutBack); 

	}



	public void IceScoop (int scoop)
	{

	}




	void Btn ()
	{

		Application.LoadLevel (Application.loadedLevel + 1);

	}

	void Update ()
	{

	}



}
