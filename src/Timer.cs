/*
 * Counts seconds upward into timeleft while GameManager.Instance.timestop is true and shows them
 * as "Time n"; when the count reaches 60, Update removes the play objects and scales up the score
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class Timer : MonoBehaviour
{
	public int timeleft;

	public Text countdownText;

	bool running;

	void Start ()
	{

		DOTween.Init ();

		// Set before the coroutine starts so that the first tick, one second later, is counted.
		GameManager.Instance.timestop = true;

		StartCoroutine ("LoseTime");

		running = true;

	}

	void Update ()
	{

		countdownText.text = "Time " + timeleft;

		// running makes the score screen appear only once. Clearing timestop stops the count at 60.
		if (running && timeleft == 60)
		{


			GameManager.Instance.timestop = false;

			Destroy (GameObject.Find ("Red"));

			Destroy (GameObject.Find ("Others"));

			Destroy (GameObject.Find ("BallonParent"));

			GameObject.Find ("Texthigh").transform.DOScale (new Vector3 (1, 1, 1), 0f).SetDelay (0.5f);

			GameObject.Find ("Screen").transform.DOScale (new Vector3 (1, 1, 1), 0.5f).SetEase (Ease.OutBounce);


			GameObject.Find ("TextScoreNew").transform.DOScale (new Vector3 (1, 1, 1), 0f).SetDelay (0.5f);




			running = false;
		}


	}

	IEnumerator LoseTime ()
	{
		while (true)
		{

			yield return new WaitForSeconds (1);

			// The loop never ends; once timestop is false it keeps waking each second without
			// counting.
			if (GameManager.Instance.timestop == true)
			{
				timeleft = timeleft + 1;
			}

		}
	}
}
