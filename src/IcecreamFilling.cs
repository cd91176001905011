/*
 * Runs a scene where picking a flavour reskins and slides in the machine, and pulling the handle
 * fills the cup before a Next button appears. Machines stores the pick in
 * GameManager.Instance.creamfil, which Btn reads, so Machines must run before Btn. Btn's
 * six-second tween calls btndone when it completes.
 */
using UnityEngine;
using DG.Tweening;

public class IcecreamFilling : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The sprite name comes from SelectSlush, so a value of 3 gives "F3".
		GameObject.Find ("Smoothie").GetComponent<tk2dSprite> ().SetSprite ("F" + GameManager.Instance.SelectSlush);

		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.BottomSmart);
	}


	public void Machines (int Select) {
		Destroy (GameObject.Find ("Canvas"));
		GameManager.Instance.creamfil = Select;
		GameObject.Find ("Machine").GetComponent<tk2dSprite> ().SetSprite("Flav"+Select);
		GameObject.Find ("Handle").GetComponent<tk2dSprite> ().SetSprite("Handle"+Select);
		GameObject.Find ("Cream").GetComponent<tk2dSprite> ().SetSprite("Cream"+Select);
		GameObject.Find ("10").GetComponent<AudioSource>().Play();

		if(Select == 7)
		{
			// For selection 7 the icon object is removed instead of being reskinned.
			Destroy (GameObject.Find ("Icon"));
		}
		else
		{
		GameObject.Find ("Icon").GetComponent<tk2dSprite> ().SetSprite ("Icon"+Select);
		}

		GameObject.Find("Machine").transform.DOMoveY(3.21f, 1f, false).SetDelay(0.5f).SetEase(Ease.OutBounce);
	}
	void Btn()
	{
		// Disabling the button keeps a second press from restarting the fill tween and particles.
		GameObject.Find ("Handle").GetComponent<tk2dButton> ().enabled = false;
		// With creamfil 2 this gives "HandleA2", and the next lines use "Particle2".
		GameObject.Find ("Handle").GetComponent<tk2dSprite> ().SetSprite("HandleA"+GameManager.Instance.creamfil);


		GameObject.Find("DepthMask").transform.DOMoveY(3.24f, 6f, false).OnComplete (btndone);
		GameObject.Find ("Particle"+GameManager.Instance.creamfil).GetComponent<ParticleSystem> ().Play();
	}

	void partPlay()
	{
	}
	void btndone()
	{
		GameObject.Find ("Handle").GetComponent<AudioSource>().Pause();
		GameObject.Find("Next").transform.DOMoveX(2.51f, 1f, false);
		GameObject.Find ("TP").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("TP").GetComponent<AudioSource>().Play();
	}

	void next()
	{
		// Loads the next scene by build index, so scene 4 leads to scene 5.
		Application.LoadLevel (Application.loadedLevel+1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
