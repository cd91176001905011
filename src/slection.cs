/*
 * Handles picking a slush flavour from the freezer. BtnSelection stores the pick, jumps the
 * matching freezer object to a target near x 2.1, and strips the tk2dButton from every freezer
 * child so no second pick is possible. It then shows the next button and effects. BtnEnbale slides
 * the bowl across and re-enables those buttons when the tween ends, and Btn loads scene 3 for pick
 * 8 and the loading scene for any other pick.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class slection : MonoBehaviour
{

	void Start ()
	{

		GameObject.Find ("BGS").GetComponent<AudioSource> ().volume = 0.2f;

		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);

	}

	void BtnSelection (int select)
	{

		GameManager.Instance.SelectSlush = select;

		// Values 1 to 9 each move one named object (jump height 1, one hop, 1 s); any other value
		// only runs the shared steps below.
		if (select == 1)
		{

			GameObject.Find ("Apple").transform.DOLocalJump (new Vector2 (2.06f, -3.65f), 1f, 1, 1f);

		}

		if (select == 2)
		{
			GameObject.Find ("Blueberry").transform.DOLocalJump (new Vector2 (2.06f, -3.76f), 1f, 1, 1f);

		}

		if (select == 3)
		{
			GameObject.Find ("choclate").transform.DOLocalJump (new Vector2 (2.06f, -3.76f), 1f, 1, 1f);

		}

		if (select == 4)
		{
			GameObject.Find ("Grapes").transform.DOLocalJump (new Vector2 (2.14f, -3.76f), 1f, 1, 1f);

		}

		if (select == 5)
		{
			GameObject.Find ("Kiwi").transform.DOLocalJump (new Vector2 (2.06f, -3.76f), 1f, 1, 1f);

		}

		if (select == 6)
		{
			GameObject.Find ("Orange").transform.DOLocalJump (new Vector2 (2.14f, -3.76f), 1f, 1, 1f);

		}

		if (select == 7)
		{
			GameObject.Find ("PineApple").transform.DOLocalJump (new Vector2 (2.06f, -3.76f), 1f, 1, 1f);

		}

		if (select == 8)
		{
			GameObject.Find ("Rainbow").transform.DOLocalJump (new Vector2 (2.06f, -3.76f), 1f, 1, 1f);

		}

		if (select == 9)
		{
			GameObject.Find ("Strawberry").transform.DOLocalJump (new Vector2 (2.06f, -3.36f), 1f, 1, 1f);

		}

		for (int i = 0; i < GameObject.Find ("frezzer").transform.childCount; i++)
		{

			Destroy (GameObject.Find ("frezzer").transform.GetChild (i).gameObject.GetComponent<tk2dButton> ());

		}

		GameObject.Find ("next").transform.DOMoveX (-2.23f, 1).SetDelay (1.5f);

		GameObject.Find ("TP").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TP").GetComponent<AudioSource> ().Play ();


	}

	public void BtnEnbale ()
	{

		GameObject.Find ("bowl").transform.DOMoveX (1.84f, 2).SetEase (Ease.InOutBack).OnComplete (Enb);

	}

	void Enb ()
	{

		for (int i = 0; i < GameObject.Find ("frezzer").transform.childCount; i++)
		{

			GameObject.Find ("frezzer").transform.GetChild (i).gameObject.GetComponent<tk2dButton> ().enabled = true;

		}

	}

	void Btn ()
	{

		if (GameManager.Instance.SelectSlush == 8)
		{
			
			Application.LoadLevel (3);
			
		}

		else
		{
		

			UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");

			// Set after LoadScene, which finishes on the next frame, so the value is in place
			// before the loading scene runs.
			LoadingScene.SceneNumber = 1;
			
		}

	}

	void Update ()
	{
	}

}
