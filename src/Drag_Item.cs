/*
 * Lets the player pull a copy of a prefab out of this UI element by swiping, then drop it into a
 * bowl. A press on the element records the start point, arms objGen and clears inst. While the
 * mouse is held, SwipeDetection spawns one copy once the drag passes a quarter-screen threshold in
 * an enabled direction, and Drags keeps that copy under the pointer with the scroll view turned
 * off. On release, ReleaseScoop counts a copy tagged Items2 that lands in the bowl area and hands
 * any other position to DropScoop, after which Update clears move and objGen.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic; // for List<T>

public class Drag_Item : MonoBehaviour, IPointerDownHandler {

	private Vector2 firstPressPos;

	private Vector2 secondPressPos;

	/// <summary>
	/// Pixel offset from the press point; it is normalized in place once past a threshold, so the
	/// ±0.5 checks compare direction components.
	/// </summary>
	private Vector2 currentSwipe;

	public ScrollRect srct;

	public GameObject preFabInst;

	public GameObject move;

	private bool objDrag;

	/// <summary>
	/// True once a copy exists for this press, and before any press, which blocks a second spawn;
	/// ReleaseScoop needs it true and clears it after a bowl drop.
	/// </summary>
	bool inst;

	public bool up;

	public bool down;

	public bool left;

	public bool right;

	bool objGen;

	void Start ()
	{

		inst = true;

		move = null;
	
	}

	void Update ()
	{

		// SwipeDetection runs first so that Drags moves a copy spawned this frame under the
		// pointer in the same frame.
		if (Input.GetMouseButton (0))
		{
			SwipeDetection ();
			Drags ();
		}


		// ReleaseScoop must run before move is cleared, or the drop check would never see the
		// scoop.
		if (Input.GetMouseButtonUp (0))
		{
			
			ReleaseScoop ();

			srct.enabled = true;

			move = null;

			objGen = false;

		}

	}

	public void OnPointerDown (PointerEventData eventData)
	{

		firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
	
		objGen = true;

		objDrag = false;

		inst = false;

		GameObject.Find ("click_M1TWtO4_").GetComponent<AudioSource> ().Play ();

		OnDrag (eventData);
	}

	public void OnPointerUp (PointerEventData eventData)
	{

		srct.enabled = true;
	
	}

	public void OnDrag (PointerEventData eventData)
	{

		if (currentSwipe.y < 0 && (currentSwipe.x > -0.5f && currentSwipe.x < 0.5f))
		{}


	}

	public void SwipeDetection ()
	{

		if (objGen && !objDrag)
		{

			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);

			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);


			if (!inst)
			{

				#region BottomSwip
				if (down)
				{

					// Screen.height / 4 is integer division: at 1920 px this gives 480 * -0.5 =
					// -240, so a downward drag must pass 240 px, while the up check needs 480.
					if (currentSwipe.y < Screen.height / 4 * -0.5f)
					{

						currentSwipe.Normalize ();
					
						// A unit vector with |x| < 0.5 lies within 30 degrees of straight down.
						if (currentSwipe.y < 0 && (currentSwipe.x > -0.5f && currentSwipe.x < 0.5f))
						{

							Debug.Log ("down swipe");
						
							if (!inst)
							{

								inst = true;

								objGen = false;

								// Drags converts the pointer to world space and overwrites this
								// pixel position in the same Update.
								move = Instantiate (preFabInst, Input.mousePosition, Quaternion.identity);

								move.transform.localScale = new Vector3 (0.6f, 0.6f, 1f);

							}

						}

					}



				}
				#endregion

				#region TopSwip
				if (up)
				{

					if (currentSwipe.y > Screen.height / 4)
					{

						currentSwipe.Normalize ();
					
						if (currentSwipe.y > 0 && (currentSwipe.x > -0.5f && currentSwipe.x < 0.5f))
						{

							Debug.Log ("up swipe");

							if (!inst)
							{

								inst = true;

								objGen = false;

								move = Instantiate (preFabInst, Input.mousePosition, Quaternion.identity);

								move.transform.localScale = new Vector3 (0.6f, 0.6f, 1f);

							}

						}

					}



				}
				#endregion

				#region LeftSwip
				if (left)
				{

					if (currentSwipe.x < Screen.width / 4 * -1)
					{

						currentSwipe.Normalize ();
					
						if (currentSwipe.x < 0 && (currentSwipe.y > -0.5f && currentSwipe.y < 0.5f))
						{

							Debug.Log ("left swipe");
						
							if (!inst)
							{

								inst = true;

								objGen = false;

								// Only this direction sets objDrag, which also keeps
								// SwipeDetection idle until the next press.
								objDrag = true;

								move = Instantiate (preFabInst, Input.mousePosition, Quaternion.identity);

								move.transform.localScale = new Vector3 (0.6f, 0.6f, 1f);

							}

						}

					}



				}
				#endregion

				#region RightSwip
				if (right)
				{

					if (currentSwipe.x > Screen.width / 4)
					{

						currentSwipe.Normalize ();
					
						if (currentSwipe.x > 0 && (currentSwipe.y > -0.5f && currentSwipe.y < 0.5f))
						{

							Debug.Log ("right swipe");
						
							if (!inst)
							{

								inst = true;

								objGen = false;

								move = Instantiate (preFabInst, Input.mousePosition, Quaternion.identity);

								move.transform.localScale = new Vector3 (0.6f, 0.6f, 1f);

							}




						}

					}


				}
				#endregion

			}




		}

	}

	void Drags ()
	{

		if (move != null)
		{

			Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);

			Vector3 target = new Vector3 (point.x, point.y, 0);

			move.transform.position = target;

			// Kept off while a copy follows the pointer so the drag does not also scroll the list;
			// Update turns it back on at release.
			srct.enabled = false;

		}


	}


	public void ReleaseScoop ()
	{
	
		// The bowl area is world x in (-1.5, 1) and y in (-3.5, -1.7). Any other release drops the
		// scoop through DropScoop.
		if (inst && move != null && move.transform.tag == "Items2")
		{
		
			if (move.transform.position.x > -1.5f)
			{
			
				if (move.transform.position.x < 1f)
				{
				
					if (move.transform.position.y > -3.5f)
					{
					
						if (move.transform.position.y < -1.7f)
						{
						
							inst = false;
						
							// A drop inside the bowl reports GameManager.Instance.Bunty_Val to the
							// IceCreamScene on the object named GameObject.
							GameObject.Find ("GameObject").GetComponent<IceCreamScene> ().IceScoop (GameManager.Instance.Bunty_Val);

							if (move != null)
							{

								move.transform.position = new Vector2 (0.03f, 3.46f);

								move.transform.localScale = new Vector2 (0.5f, 0.5f);

								// Zero-length tween to a random spot inside the bowl, with x in
								// [-0.8, 0.38] and y in [-3.02, -2.48].
								move.transform.DOMove (new Vector2 (Random.Range (-0.8f, 0.38f), Random.Range (-3.02f, -2.48f)), 0);

								GameManager.Instance.Value++;

								// Value counts scoops placed since IceCreamScene.Start reset it;
								// at exactly 3, down swipes stop spawning here and the next
								// button, effects and hand hint change.
								if (GameManager.Instance.Value == 3)
								{

									down = false;
									GameObject.Find ("next").transform.DOMoveX (2.4f, 1).SetDelay (0.5f);

									GameObject.Find ("TP").GetComponent<ParticleSystem> ().Play ();
									GameObject.Find ("TP").GetComponent<AudioSource> ().Play ();

									GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;

								}

							}

							move = null;

						}


						else
						{
						
							DropScoop ();
						
						}
					
					}

					else
					{
					
						DropScoop ();

					}
				
				}

				else
				{

					DropScoop (); 

				}
			
			}

			else
			{

				DropScoop ();

			}

		}


	}



	/// <summary>
	/// Needs move to be non-null, which ReleaseScoop checks first; the copy falls under gravity,
	/// spins a full turn in 0.5 s and is destroyed after 1.5 s.
	/// </summary>
	void DropScoop ()
	{

		move.AddComponent<Rigidbody> ();

		move.GetComponent<Rigidbody> ().AddForce (-transform.forward * 10);

		move.GetComponent<Rigidbody>().useGravity = true;

		move.transform.localScale = new Vector2 (0.5f, 0.5f);

		iTween.RotateBy (move, iTween.Hash ("z", 360, "time", 0.5f, "easetype", iTween.EaseType.linear));

		Destroy (move, 1.5f);

	}




}
