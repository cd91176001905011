/*
 * Makes a scene object follow the mouse while it is held, and uses its GameObject name to choose a
 * drop rectangle and an animation chain. OnMouseDown stores the cursor offset and the start
 * position. OnMouseDrag moves the object each frame and tests the named rectangle. A hit destroys
 * the component and starts DOTween tweens whose OnStart/OnComplete callbacks call the next method,
 * such as WaterJug → Yougurt → CreamBowl → ice-bowl → an item picked by
 * GameManager.Instance.SelectSlush. Each step finds objects by name with GameObject.Find, which
 * returns only active objects, so every named object must exist when its step runs. A release
 * outside the rectangle makes OnMouseUp put the object back.
 */
using UnityEngine;
using System;
using DG.Tweening;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp fire only for objects with a collider, so Unity adds a
/// BoxCollider when this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp. Each is null when nothing is
	/// subscribed, which is why every raise checks for null first.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint in OnMouseDown and
	/// OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Object position minus the cursor's world point at press time. It keeps the grab point under
	/// the cursor: with the object at (1, 0) and the cursor at (0.8, 0.2), the offset is (0.2,
	/// -0.2), so moving the cursor to (0, 0) puts the object at (0.2, -0.2).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Where the object was when pressed; OnMouseUp moves it back here.
	/// </summary>
	Vector3 defaultPosition;


	void OnMouseDown()
	{
		// The cursor's screen x and y are turned into a world point at the depth screenPoint.z.
		// OnMouseDrag uses the same conversion, so the offset stays consistent between the two.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		defaultPosition = gameObject.transform.position;
		// Hidden during the drag and shown again in OnMouseUp, or in OnDestroy after an accepted
		// drop.
		Cursor.visible = false;

		if (ActionDownEvent != null)
			ActionDownEvent();

	}
	/// <summary>
	/// Runs when the WaterJug tilt finishes. All of its tweens start together, so each delay counts
	/// from this call. Pani sinks from 0.5 s to 2.5 s. At 3 s the jug slides off to x = 8 with
	/// glitter. At 3.5 s Yougurt slides in to x = 1.65 with a whoosh, ready to be dragged next.
	/// </summary>
	private void WaterJugDone()
	{

		// Swaps the jug sprite and plays the pour particles and sound on "M". taskdone destroys
		// "M", so this method needs "M" to still exist.
		GameObject.Find("WaterJug").GetComponent<tk2dSprite> ().SetSprite ("milk-2");
		GameObject.Find ("M").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("M").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Pani").transform.DOLocalMoveY (-0.16f, 2).SetDelay (0.5f);

		GameObject.Find ("WaterJug").transform.DOMoveX (8f, 0.5f).SetDelay (3f).OnStart (() => SingleTASK ()); 
		GameObject.Find ("Yougurt").transform.DOMoveX (1.65f, 0.5f).SetDelay (3.5f).OnStart (() => whooshsound ());

	} 
	/// <summary>
	/// Same sequence as WaterJugDone, one step later: the yoghurt pours, then the cream bowl
	/// slides in.
	/// </summary>
	void YougurtDone()
	{
		GameObject.Find ("MY").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("MY").GetComponent<AudioSource> ().Play ();
		// Lowers Pani to the same local Y as WaterJugDone does. If that earlier tween has
		// finished, this one leaves Pani where it is.
		GameObject.Find ("Pani").transform.DOLocalMoveY (-0.16f, 2).SetDelay (0.5f);
		GameObject.Find ("yoghourt-in-jug").GetComponent<SpriteRenderer> ().DOFade (1, 2).SetDelay (0.5f);
		GameObject.Find ("Yougurt").transform.DOMoveX (8f, 0.5f).SetDelay (3f).OnStart (() => SingleTASK ()); 
		// The cream bowl arrives 0.5 s after the yoghurt container starts leaving, the same
		// hand-off timing as in WaterJugDone.
		GameObject.Find ("CreamBowl").transform.DOMoveX (1.65f, 0.5f).SetDelay (3.5f).OnStart (() => whooshsound ());

	}
	/// <summary>
	/// Starts the tray-filling chain jugdone → water2ena → water4ena → water3ena → taskdone →
	/// Mouldenable. Each step fades one water sprite to alpha 1 over 2 s after a 0.5 s delay, and
	/// its OnComplete calls the next step. The steps are therefore about 2.5 s apart, and the
	/// sections fill in the order Water1, 2, 4, 3.
	/// </summary>
	void jugdone()
	{
		GameObject.Find ("Jug").GetComponent<tk2dSprite> ().SetSprite ("water-jag-2");
		GameObject.Find ("M").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("M").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Water1").GetComponent<tk2dSprite> ().DOFade (1, 2).SetDelay (0.5f).OnComplete (() => water2ena ());

	}
	/// <summary>
	/// Second section: moves the jug to x = 0.78 and fades Water2 in.
	/// </summary>
	void water2ena()
	{	
		GameObject.Find ("par1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("par1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Jug").transform.DOMoveX (0.78f, 0.5f);
		GameObject.Find ("Water2").GetComponent<tk2dSprite> ().DOFade (1, 2).SetDelay (0.5f).OnComplete (() => water4ena ());



	}
	/// <summary>
	/// Third section: moves the jug down to y = -0.13 and fades Water4 in.
	/// </summary>
	void water4ena()
	{

		GameObject.Find ("par2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("par2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Jug").transform.DOMoveY (-0.13f, 0.5f);
		GameObject.Find ("Water4").GetComponent<tk2dSprite> ().DOFade (1, 2).SetDelay (0.5f).OnComplete (() => water3ena ());


	}
	/// <summary>
	/// Fourth section: moves the jug to x = -0.67 and fades Water3 in. Completion calls taskdone.
	/// </summary>
	void water3ena()
	{

		GameObject.Find ("par4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("par4").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Jug").transform.DOMoveX (-0.67f, 0.5f);
		GameObject.Find ("Water3").GetComponent<tk2dSprite> ().DOFade (1, 2).SetDelay (0.5f).OnComplete (() => taskdone ());



	}
	void taskdone()
	{

		// "M" is destroyed here, so WaterJugDone and jugdone, which both look it up, cannot run
		// after this point in the same scene.
		Destroy (GameObject.Find ("M"));
		GameObject.Find ("par3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("par3").GetComponent<AudioSource> ().Play ();
		// Sends the jug off screen to the left while the freezer drops in after 1 s.
		GameObject.Find ("Jug").transform.DOMoveX (-8f, 0.5f);
		GameObject.Find ("frezer").transform.DOMove (new Vector2 (0, 0.39f), 0.5f).SetDelay (1f).SetEase (Ease.OutBounce);
		// Mouldenable runs when this scale tween completes, at 1.5 s, after the freezer has
		// landed.
		GameObject.Find ("frezer").transform.DOScale (new Vector2 (1, 1f), 0.5f).SetDelay (1f).SetEase (Ease.InElastic).OnComplete (() => Mouldenable ());
	}

	/// <summary>
	/// With its collider disabled the Mould gets no mouse events, so it cannot be dragged until
	/// this runs.
	/// </summary>
	void Mouldenable()
	{
		GameObject.Find ("Mould").GetComponent<BoxCollider> ().enabled = true;
	}


	/// <summary>
	/// Runs 1 s after the Mould is dropped into the freezer. Bar is shown at once with a
	/// zero-length scale tween. From 0.4 s, BarA's x scale grows to 1 over 5 s while Ice moves to x
	/// = 2.06 over the same 5 s. Ice's OnComplete calls barcomp at about 5.4 s. FreezeDoor fades in
	/// between 0.5 s and 2.5 s, and its completion calls changeice.
	/// </summary>
	void barstart()
	{
		GameObject.Find ("Bar").transform.DOScale (new Vector3 (1, 1, 1), 0);
		GameObject.Find ("BarA").transform.DOScaleX (1, 5).SetDelay (0.4f).OnStart (() => fridgesounds());
		GameObject.Find ("Ice").transform.DOMoveX (2.06f, 5).SetDelay (0.4f).OnComplete (() => barcomp());
		GameObject.Find ("FreezeDoor").GetComponent<tk2dSprite>().DOFade(1,2).SetDelay(0.5f).OnComplete(()=> changeice());

	}
	/// <summary>
	/// Plays the fridge hum and shakes the freezer with a 0.1 s punch rotation looped up to 1000
	/// times, which is about 100 s. barcomp pauses the shake when the bar finishes, well before
	/// that.
	/// </summary>
	void fridgesounds()
	{
		GameObject.Find ("Fridge").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("frezer").transform.DOPunchRotation(new Vector3(0,0,1),0.1f,1,0.1f).SetLoops(1000,LoopType.Incremental);

	}
	/// <summary>
	/// Replaces the four water section sprites with their frozen versions. The same two frozen
	/// sprites are used for pairs 1/3 and 2/4.
	/// </summary>
	void changeice()
	{
		GameObject.Find ("Water1").GetComponent<tk2dSprite> ().SetSprite ("after-frezz-1");
		GameObject.Find ("Water2").GetComponent<tk2dSprite> ().SetSprite ("after-frezz-2");
		GameObject.Find ("Water3").GetComponent<tk2dSprite> ().SetSprite ("after-frezz-1");
		GameObject.Find ("Water4").GetComponent<tk2dSprite> ().SetSprite ("after-frezz-2");
	}
	/// <summary>
	/// Ends the freezing step once the bar has filled.
	/// </summary>
	void barcomp()
	{	GameObject.Find ("Fridge").GetComponent<AudioSource> ().Pause ();
		// DOPause on the transform pauses every tween targeting it, including the looping shake.
		// The zero-length rotate then clears any tilt left mid-punch.
		GameObject.Find ("frezer").transform.DOPause();
		GameObject.Find ("frezer").transform.DORotate (new Vector3 (0, 0, 0), 0);
		GameObject.Find ("Bar").transform.DOScale (new Vector3 (0, 0, 0), 0);
		// Both doors are destroyed, so barstart cannot be started a second time.
		Destroy (GameObject.Find ("FreezeDoor"));
		Destroy (GameObject.Find ("Door"));
		// The Mould falls to y = -1.81 with an elastic ease. Its OnStart plays TaskPlay after the
		// 0.4 s delay.
		GameObject.Find ("Mould").transform.DOMoveY (-1.81f, 1).SetDelay (0.4f).SetEase (Ease.InElastic).OnStart (()=> TaskPlay());
	
		// Restores full scale after 1 s, undoing the 0.9 × 0.8 squash applied when the Mould was
		// dropped in.
		GameObject.Find ("Mould").transform.DOScale (new Vector2 (1, 1), 0).SetDelay (1f);
		// The Button grows into view 2 s after the bar ends.
		GameObject.Find ("Button").transform.DOScale (new Vector2 (0.8f, 0.8f), 1).SetDelay (2f);


	}
	void TaskPlay()
	{
		
		GameObject.Find ("TP").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TP").GetComponent<ParticleSystem> ().Play ();
	}


	/// <summary>
	/// Runs every frame while the mouse holds the object. First it moves the object, then it checks
	/// the name-keyed blocks below. Each block tests its own open rectangle using strict
	/// comparisons, so a position exactly on an edge misses. On a hit the block destroys this
	/// component, which stops further drag calls and also OnMouseUp, so the object is not sent
	/// back, and then starts that item's tween chain. Destroy is deferred to the end of the frame,
	/// so the rest of this call still runs, including ActionMoveEvent.
	/// </summary>
	void OnMouseDrag()
	{
		var mousePositionOnScreen = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Adding the stored offset keeps the grab point under the cursor rather than snapping the
		// object's centre to it.
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(mousePositionOnScreen) + offset;
		transform.position = mousePosition;

		#region JugStuffs

		if (gameObject.transform.name == "Jug") {
			// Jug accepts -1.53 < x < 0.55 and -3.31 < y < 1.1. For example, at (0, 0) the jug
			// snaps to (-0.57, 1.188), tilts 90° after 0.2 s, and jugdone runs when the tilt ends.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("Jug").transform.DOMove (new Vector2 (-0.57f, 1.188f), 0.5f);
							GameObject.Find ("Jug").transform.DORotate (new Vector3 (0, 0, 90), 0.5f).SetDelay (0.2f).OnComplete (() => jugdone ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "Mould") {
			// The Mould has its own rectangle, -2.88 < x < 3 and -0.9 < y < 0.07. It can only
			// reach this test after Mouldenable has turned its collider on.
			if (gameObject.transform.position.x < 3) {
				if (gameObject.transform.position.x > -2.88) {
					if (gameObject.transform.position.y > -0.9) {
						if (gameObject.transform.position.y < 0.07) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find("10").GetComponent<AudioSource>().Play();
							GameObject.Find ("Mould").transform.DOMove (new Vector2 (-0.24f, 0.08f), 0.5f);
							GameObject.Find ("Mould").transform.DOScale (new Vector2 (0.9f, 0.8f), 0.5f);
							// A zero-duration scale with a 1 s delay is used only as a timer;
							// barstart runs 1 s after the drop.
							GameObject.Find ("Door").transform.DOScale (new Vector2 (1, 1), 0).SetDelay (1f).OnComplete (() => barstart ());
						}
					}
				}
			}
		}
		#endregion

		#region WaterScripts
		if (gameObject.transform.name == "WaterJug") {
			// Same rectangle as the Jug. The pour spot is higher, at y = 3.46, and hand1 is hidden
			// with a zero-length scale to 0.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("hand1").transform.DOScale (new Vector3 (0, 0, 0), 0);
							GameObject.Find ("WaterJug").transform.DOMove (new Vector2 (-0.7f, 3.46f), 0.5f);
							GameObject.Find ("WaterJug").transform.DORotate (new Vector3 (0, 0, 90), 0.5f).SetDelay (0.2f).OnComplete (() => WaterJugDone ());
						}
					}
				}
			}
		}


		if (gameObject.transform.name == "Yougurt") {
			// Same drop test and pour spot as WaterJug, leading to YougurtDone.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("hand1").transform.DOScale (new Vector3 (0, 0, 0), 0);
							GameObject.Find ("Yougurt").transform.DOMove (new Vector2 (-0.7f, 3.46f), 0.5f);
							GameObject.Find ("Yougurt").transform.DORotate (new Vector3 (0, 0, 90), 0.5f).SetDelay (0.2f).OnComplete (() => YougurtDone ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "ice-bowl") {
			// After this bowl is emptied, MaskWater is destroyed and Pani stops using sprite
			// masking, so Pani is drawn unclipped from then on.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ice-bowl").transform.DOMove (new Vector2 (-0.85f, 3.72f), 0.5f);
							GameObject.Find ("ice-bowl").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => Ice ());
							Destroy(GameObject.Find("MaskWater"));
							GameObject.Find("Pani").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
						}
					}
				}
			}
		}
		#endregion

		#region Slush
		if (gameObject.transform.name == "FruitsBowl1") {
			// The slush bowls below share this rectangle, the pour spot (-1.13, 3.72) and the
			// 140.5° tilt. They differ only in the method called on completion.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl1").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl1").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => GrapesBowl ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "FruitsBowl2") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl2").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl2").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => BlueBerryBowl ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "FruitsBowl3") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl3").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl3").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => KiviBowl ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "FruitsBowl4") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl4").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl4").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => OrangeBowl ());
						}
					}
				}
			}
		}


		if (gameObject.transform.name == "FruitsBowl5") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl5").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl5").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => PineAppleBowl ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "FruitsBowl7") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl7").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl7").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => AppleBowl ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "CreamBowl") {
			// CreamBowl uses the bowl drop test, but its completion calls IcyBowl, which brings
			// the ice-bowl in rather than the blend button.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("CreamBowl").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("CreamBowl").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => IcyBowl ());
						}
					}
				}
			}
		}


		if (gameObject.transform.name == "FruitsBowl8") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 1.1) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl8").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl8").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => ChocoBowl ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "FruitsBowl6") {
			// Unlike the other bowls, FruitsBowl6 accepts y up to 3 rather than 1.1.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("FruitsBowl6").transform.DOMove (new Vector2 (-1.13f, 3.72f), 0.5f);
							GameObject.Find ("FruitsBowl6").transform.DORotate (new Vector3 (0, 0, 140.5f), 0.5f).SetDelay (0.2f).OnComplete (() => StrawberryBowl ());
						}
					}
				}
			}
		}
		#endregion
		#region Flavors
		if (gameObject.transform.name == "flavour-1") {
			// The flavour bottles accept y < 3 and tilt only 90°. Each has its own pour x: -0.75,
			// -0.35 and -0.21 for flavours 1, 2 and 3.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("flavour-1").transform.DOMove (new Vector2 (-0.75f, 3.72f), 0.5f);
							GameObject.Find ("flavour-1").transform.DORotate (new Vector3 (0, 0, 90f), 0.5f).SetDelay (0.2f).OnComplete (() => red ());
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "flavour-2") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("flavour-2").transform.DOMove (new Vector2 (-0.35f, 3.72f), 0.5f);
							GameObject.Find ("flavour-2").transform.DORotate (new Vector3 (0, 0, 90f), 0.5f).SetDelay (0.2f).OnComplete (() => Green ());
						}
					}
				}
			}
		}

		if (gameObject.transform.name == "flavour-3") {
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("flavour-3").transform.DOMove (new Vector2 (-0.21f, 3.72f), 0.5f);
							GameObject.Find ("flavour-3").transform.DORotate (new Vector3 (0, 0, 90f), 0.5f).SetDelay (0.2f).OnComplete (() => Yellow ());
						}
					}
				}
			}
		}


		if (gameObject.transform.name == "cola-bottle") {
			// Uses the flavour drop test. It shares flavour-3's pour spot but tilts to 100°, and
			// completion calls CocaCola.
			if (gameObject.transform.position.x < 0.55) {
				if (gameObject.transform.position.x > -1.53) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("cola-bottle").transform.DOMove (new Vector2 (-0.21f, 3.72f), 0.5f);
							GameObject.Find ("cola-bottle").transform.DORotate (new Vector3 (0, 0, 100f), 0.5f).SetDelay (0.2f).OnComplete (() => CocaCola ());
						}
					}
				}
			}
		}

		#endregion

		#region Handiling

		if (gameObject.transform.name == "Ball") {
			// Ball accepts only a narrow band, 1.23 < x < 1.7. A hit removes "Canvas" and "hand",
			// then moves the ball into place after 0.5 s and calls Handi.
			if (gameObject.transform.position.x < 1.7) {
				if (gameObject.transform.position.x > 1.23) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							Destroy (GameObject.Find ("Canvas"));
							Destroy (GameObject.Find ("hand"));
							GameObject.Find ("Ball").transform.DOMove (new Vector2 (0.0004f, 0.2929f), 0.5f).SetDelay (0.5f).OnComplete (() => Handi ());

						}
					}
				}
			}
		}

		#endregion
		#region LED
		if (gameObject.transform.name == "LED") {
			// LED accepts -1.87 < x < -1.2. Its collider is destroyed along with this component,
			// so it cannot be clicked again. The move uses local coordinates.
			if (gameObject.transform.position.x < -1.2) {
				if (gameObject.transform.position.x > -1.87) {
					if (gameObject.transform.position.y > -3.31) {
						if (gameObject.transform.position.y < 3) {
							Destroy (gameObject.GetComponent<Drag> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							Destroy (GameObject.Find ("hand2"));
							GameObject.Find("11").GetComponent<AudioSource>().Play();
							GameObject.Find ("LED").transform.DOLocalMove (new Vector2 (0.0062f, -1.709f), 0.5f).SetDelay (0.5f).OnComplete (() => LEDRise ());
						}
					}
				}
			}
		}
		#endregion

		// This also fires on the frame a drop is accepted, because the component is only destroyed
		// after the current frame.
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	}

	/// <summary>
	/// Raises the LED to world y = 1.77 over 2 s, then calls JagMag.
	/// </summary>
	void LEDRise()
	{
		GameObject.Find ("LED").transform.DOMoveY (1.77f, 2).OnComplete(()=>JagMag());

	}

	/// <summary>
	/// Sets Alumi on the GameManager, then shows Tap. The first tween grows Tap to full size over
	/// 0..1 s. The second shrinks it to zero over 2..3 s, so the two scale tweens never overlap.
	/// </summary>
	void JagMag()
	{
		GameManager.Instance.Alumi = true;
		GameObject.Find ("Tap").transform.DOScale (new Vector3 (1f, 1f, 1f), 1).SetEase(Ease.Linear);
		GameObject.Find ("Tap").transform.DOScale (new Vector3 (0,0,0), 1).SetDelay(2f).SetEase(Ease.Linear);

	}
	/// <summary>
	/// Enables hand1's Animator and the tk2d button "Btn" after the ball has settled.
	/// </summary>
	void Handi()
	{
		GameObject.Find ("hand1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Btn").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Pour for the cola bottle; all times count from this call. MaskCola rises over 6.2 s. MASKCO
	/// reaches y = 3.49 at 3.2 s and then calls MASKCOLAINSIDE. The bottle leaves at 3 s with
	/// glitter, and han2ena runs when it is gone at 4 s.
	/// </summary>
	void CocaCola()
	{
		
		GameObject.Find ("M1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("M1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("MaskCola").transform.DOLocalMoveY (5, 6f).SetDelay (0.2f);
		GameObject.Find ("MASKCO").transform.DOLocalMoveY (3.49f, 3).SetDelay (0.2f).OnComplete(()=> MASKCOLAINSIDE());
		GameObject.Find ("cola-bottle").transform.DOMoveX (8f, 1f).SetDelay (3f).OnStart(()=> SingleTASK()).OnComplete(()=>han2ena());	


	}
	/// <summary>
	/// Removes the MASKCO mask, starts the ColaJug Animator and turns off ColaJug's masking so it
	/// is drawn in full.
	/// </summary>
	void MASKCOLAINSIDE()
	{Destroy(GameObject.Find ("MASKCO"));
		GameObject.Find ("ColaJug").GetComponent<Animator>().enabled = true;
		GameObject.Find("ColaJug").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
		}
	/// <summary>
	/// Last of the three flavour pours, since red brings flavour-2 in and Green brings flavour-3
	/// in. It is the only one of the three whose bottle exit calls han2ena and so enables the blend
	/// button.
	/// </summary>
	void Yellow()
	{

		GameObject.Find ("Dip").GetComponent<AudioSource> ().Play ();
		// Setting parent keeps the world position. Mask3 and YellowFlav are now under
		// "GameObject", so a move of their previous parent no longer carries them.
		GameObject.Find("Mask3").transform.parent = GameObject.Find("GameObject").transform;
		GameObject.Find("YellowFlav").transform.parent = GameObject.Find("GameObject").transform;
		GameObject.Find ("Mask3").transform.DOMoveY (-0.665f, 3).OnComplete (()=> unmaskyellow());
		GameObject.Find ("YellowFlav").transform.DOMoveY (1.84f, 0.5f).SetDelay (0.5f);
		// The liquid sprite is destroyed 1 s after the pour starts, before the 3 s mask tween
		// calls unmaskyellow, so unmaskyellow finds it gone and leaves it.
		Destroy(GameObject.Find("YellowFlav"),1f);
		GameObject.Find ("YellowInside").transform.DOScale (new Vector3 (1, 1, 1), 1).SetDelay(1f);
		GameObject.Find ("flavour-3").transform.DOMoveX (8f, 0.5f).SetDelay (2f).OnStart(()=> SingleTASK()).OnComplete (()=> han2ena()); 
	}
	void unmaskyellow()
	{
		// GameObject.Find returns null once the object is gone, and this check skips the masking
		// change in that case.
		if (GameObject.Find("YellowFlav") != null)
			GameObject.Find("YellowFlav").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
	}

	/// <summary>
	/// Same pour as Yellow using Mask2 and GreenFlav. Here the bottle only leaves, and flavour-3
	/// slides in at 1.5 s for the next pour.
	/// </summary>
	void Green()
	{

		GameObject.Find ("Dip").GetComponent<AudioSource> ().Play ();
		GameObject.Find("Mask2").transform.parent = GameObject.Find("GameObject").transform;
		GameObject.Find("GreenFlav").transform.parent = GameObject.Find("GameObject").transform;
		GameObject.Find ("Mask2").transform.DOMoveY (-0.665f, 3).OnComplete (()=> unmaskgreen());
		GameObject.Find ("GreenFlav").transform.DOMoveY (1.84f, 0.5f).SetDelay (0.5f);
		Destroy(GameObject.Find("GreenFlav"),1f);
		GameObject.Find ("GreenInside").transform.DOScale (new Vector3 (1, 1, 1), 1).SetDelay(1f);
		GameObject.Find ("flavour-2").transform.DOMoveX (8f, 0.5f).SetDelay (2f).OnStart(()=> SingleTASK());
		GameObject.Find ("flavour-3").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
	}
	void unmaskgreen()
	{
		// GreenFlav is destroyed 1 s into Green, before Mask2's 3 s tween calls this, so this
		// check normally finds nothing.
		if (GameObject.Find("GreenFlav") != null)
			GameObject.Find("GreenFlav").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
	}

	/// <summary>
	/// First flavour pour. SingleTASK fires when RedInside starts growing at 1 s, not when the
	/// bottle leaves. flavour-2 slides in at 1.5 s.
	/// </summary>
	void red()
	{

		GameObject.Find ("Dip").GetComponent<AudioSource> ().Play ();
		GameObject.Find("Mask1").transform.parent = GameObject.Find("GameObject").transform;
		GameObject.Find("RedFlav").transform.parent = GameObject.Find("GameObject").transform;
		GameObject.Find ("Mask1").transform.DOMoveY (-0.665f, 3).OnComplete (()=> unmaskred());
		GameObject.Find ("RedFlav").transform.DOMoveY (1.84f, 0.5f).SetDelay (0.5f);
		Destroy(GameObject.Find("RedFlav"),1f);
		GameObject.Find ("flavour-1").transform.DOMoveX (8f, 0.5f).SetDelay (2f);
		GameObject.Find ("RedInside").transform.DOScale (new Vector3 (1, 1, 1), 1).SetDelay(1f).OnStart(()=> SingleTASK());
		GameObject.Find ("flavour-2").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound()); 
	}
	void unmaskred()
	{
		// Same null guard as unmaskyellow, since RedFlav is destroyed 1 s after red starts.
		if (GameObject.Find("RedFlav") != null)
			GameObject.Find("RedFlav").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
	}

	/// <summary>
	/// Fruit-drop pattern shared by the bowl methods below. The loop covers
	/// Strawberry1..Strawberry9 (i &lt; 10). Clearing isKinematic lets physics drop each piece, and
	/// reparenting under "GameObject" keeps the pieces behind when the bowl slides off. Calling
	/// Play again restarts the bubbling clip for each piece. The bowl exit then calls han2ena.
	/// </summary>
	void StrawberryBowl()
	{

		Debug.Log ("Kivi");

		GameObject.Find ("FruitsBowl6").transform.DOMoveX (8f, 0.5f).SetDelay (1f).OnStart(()=> SingleTASK()).OnComplete(()=> han2ena()); ;

		// i runs 1..9, so all nine pieces must exist or Find returns null and the next call
		// throws.
		for (int i = 1; i < 10; i++) {

			GameObject.Find ("Strawberry" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("Strawberry" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}

	}

	void AppleBowl()
	{


		Debug.Log ("Kivi");

		for (int i = 1; i < 10; i++) {
			
			GameObject.Find ("App" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("App" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}
		GameObject.Find ("FruitsBowl7").transform.DOMoveX (8f, 0.5f).SetDelay (1f).OnStart(()=> SingleTASK()).OnComplete(()=> han2ena());
	}

	/// <summary>
	/// Drops Ice1..Ice9 from the cream bowl. It then sends CreamBowl off at 1 s and brings the
	/// ice-bowl in at 1.5 s. It does not call han2ena.
	/// </summary>
	void IcyBowl()
	{

		Debug.Log ("Kivi");

		for (int i = 1; i < 10; i++) {
			GameObject.Find ("Ice" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("Ice" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ice-bowl").transform.DOMoveX (1.65f, 0.5f).SetDelay (1.5f).OnStart(()=>whooshsound());
			GameObject.Find ("CreamBowl").transform.DOMoveX (8f, 0.5f).SetDelay (1f).OnStart(()=> SingleTASK());

		}

	}

	void ChocoBowl()
	{


		Debug.Log ("Kivi");

		for (int i = 1; i < 10; i++) {
			GameObject.Find ("Choc" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("Choc" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}

		GameObject.Find ("FruitsBowl8").transform.DOMoveX (8f, 0.5f).SetDelay (1f).OnStart(()=> SingleTASK()).OnComplete(()=> han2ena());
	}

	void PineAppleBowl()
	{


		Debug.Log ("Kivi");

		for (int i = 1; i < 10; i++) {
			GameObject.Find ("Pine" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("Pine" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}

		GameObject.Find ("FruitsBowl5").transform.DOMoveX (8f, 0.5f).SetDelay (1f).OnStart(()=>SingleTASK()).OnComplete(()=> han2ena());
	}

	void OrangeBowl()
	{


		Debug.Log ("Kivi");

		for (int i = 1; i < 10; i++) {
			GameObject.Find ("O" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("O" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}
		GameObject.Find ("FruitsBowl4").transform.DOMoveX (8f, 0.5f).SetDelay (1f).OnStart(()=>SingleTASK()).OnComplete(()=>han2ena());
	}

	void KiviBowl()
	{

		Debug.Log ("Kivi");

		// i < 11 here, so ten kiwi pieces, K1..K10, are dropped.
		for (int i = 1; i < 11; i++) {
			GameObject.Find ("K" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("K" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}
		GameObject.Find ("FruitsBowl3").transform.DOMoveX (8f, 0.5f).SetDelay (0.5f).OnStart(()=>SingleTASK()).OnComplete(()=>han2ena());
	}

	void BlueBerryBowl()
	{

		// i < 9 here, so only eight pieces, BlueBerry1..BlueBerry8, are dropped.
		for (int i = 1; i < 9; i++) {
			GameObject.Find ("BlueBerry" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("BlueBerry" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}

		GameObject.Find ("FruitsBowl2").transform.DOMoveX (8f, 0.5f).SetDelay (0.5f).OnStart(()=>SingleTASK()).OnComplete(()=> han2ena());
	}

	void GrapesBowl()
	{


		for (int i = 1; i < 10; i++) {
			
			GameObject.Find ("graps" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("graps" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}

		GameObject.Find ("FruitsBowl1").transform.DOMoveX (8f, 0.5f).SetDelay (0.5f).OnStart(()=>SingleTASK()).OnComplete(()=>han2ena());
	}
		
	/// <summary>
	/// Drops ice-1..ice-9. The ice-bowl leaves with glitter when its exit completes. Then
	/// SelectSlush picks which item slides in at 1.5 s: 1 FruitsBowl7, 2 FruitsBowl2, 3
	/// FruitsBowl8, 4 FruitsBowl1, 5 FruitsBowl3, 6 FruitsBowl4, 7 FruitsBowl5, 8 flavour-1, 9
	/// FruitsBowl6. Any other value brings nothing in.
	/// </summary>
	void Ice()
	{
		for (int i = 1; i < 10; i++) {
			GameObject.Find ("ice-" + i).GetComponent<Rigidbody> ().isKinematic = false;
			GameObject.Find ("ice-" + i).transform.parent = GameObject.Find ("GameObject").transform;
			GameObject.Find ("bubblingSound").GetComponent<AudioSource> ().Play ();
		}
		GameObject.Find ("ice-bowl").transform.DOMoveX (8f, 0.5f).SetDelay (0.5f).OnComplete(()=>SingleTASK());
		if (GameManager.Instance.SelectSlush == 1) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl7").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 2) {
			Debug.Log ("Cola");
			// Value 2 is the one case that parks its bowl at (1.35, -0.77) rather than (1.65,
			// -2.26).
			GameObject.Find ("FruitsBowl2").transform.DOMove(new Vector3(1.35f,-0.77f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		} 

		if (GameManager.Instance.SelectSlush == 3) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl8").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 4) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl1").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 5) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl3").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 6) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl4").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 7) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl5").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 8) {
			//Delay for falling animation
			GameObject.Find ("flavour-1").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}
		if (GameManager.Instance.SelectSlush == 9) {
			//Delay for falling animation
			GameObject.Find ("FruitsBowl6").transform.DOMove(new Vector3(1.65f,-2.26f,1f),0.5f).SetDelay(1.5f).OnStart(()=>whooshsound());
		}

	}


	void whooshsound()
	{
		GameObject.Find ("Whoosh").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Glitter burst with sound, played as each item leaves or finishes.
	/// </summary>
	void SingleTASK()
	{

		GameObject.Find ("glitter1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glitter1").GetComponent<ParticleSystem> ().Play (); 	

	}

	/// <summary>
	/// Starts hand2's Animator and shows it at 0.7 scale with a zero-length tween. Completion of
	/// that tween enables BtnBlend.
	/// </summary>
	void han2ena(){
		GameObject.Find("hand2").GetComponent<Animator>().enabled = true;
		GameObject.Find("hand2").transform.DOScale(new Vector3(0.7f,0.7f,0.7f),0).OnComplete(()=> btnblendenab());
	}
	void btnblendenab(){
		GameObject.Find ("BtnBlend").GetComponent<tk2dButton> ().enabled = true;

	}

	// An accepted drop destroys this component before the release, so OnMouseUp never runs.
	void OnDestroy()
	{
		Cursor.visible = true;
	}

	/// <summary>
	/// The order matters: subscribers to ActionUpEvent see the drop position before the object is
	/// moved back to defaultPosition.
	/// </summary>
	void OnMouseUp()
	{
		
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent();
		gameObject.transform.position = defaultPosition;
	}
}
