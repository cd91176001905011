/*
 * Walks each scene of the game from its first frame, acting only through the shared helpers. Load
 * opens a scene with the picks that earlier scenes would have stored, and Send, Press, Move,
 * Release and Drag act as the player. Player.Wait or Frame lets time pass before positions, sprite
 * names, components and log lines are checked. Most tests end with Continues and Escapes, which
 * check where the continue button and the Escape key lead. ProgressAcrossScenes instead carries
 * the picks through GameManager from one scene to the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays each part of the game through the example's scene list.
/// </summary>
public class GameTests : Play
{

	[Fact]
	public void Title ()
	{
		// Starts the first scene of the list; two seconds later the background sound is playing
		// and the title text sits at its starting height of 3.28.
		Scenes.Start ();
		Player.Wait (2);
		Assert.True (Obj ("BGS").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (3.28f, Obj ("Text").transform.position.y, 2);
		// low and high start at 0, so they reach -10 and 10 only if the swing passes both ways;
		// top keeps the highest point the text reaches over the 120 frames.
		float low = 0, high = 0, top = 0;
		for (int i = 0; i < 120; i++)
		{
			Player.Frame ();
			low = System.Math.Min (low, Obj ("Swing").transform.eulerAngles.z);
			high = System.Math.Max (high, Obj ("Swing").transform.eulerAngles.z);
			top = System.Math.Max (top, Obj ("Text").transform.position.y);
		}
		// The text never goes above 3.77 and ends at 3.77, so it climbs and stays there rather
		// than bouncing back.
		Assert.InRange (top, 3.6f, 3.77f);
		Assert.Equal (3.77f, Obj ("Text").transform.position.y, 2);
		Assert.Equal (-10, low, 1);
		Assert.Equal (10, high, 1);
		// Between them the two buttons log two lines that open a web page.
		Send ("P");
		Send ("More");
		Assert.Equal (2, Log.Count (line => line.StartsWith ("open http")));
		// Next leaves the title for scene 1; Escape on a freshly started title sets the player's
		// quit flag.
		Send ("Next");
		Assert.Contains ("scene 1 loaded", Log);
		Scenes.Start ();
		Player.Key (KeyCode.Escape);
		Assert.True (Player.quit);
	}

	[Fact]
	public void FlavourPick ()
	{
		// Four seconds in, the second panel of Arraypanel is shown; 2.6 seconds later the flavour
		// list has scrolled to its right end, normalized position 1.
		Load (1);
		Player.Wait (4);
		Assert.True (Obj ("Scene").GetComponent<Script1> ().Arraypanel [1].activeSelf);
		Player.Wait (2.6f);
		Assert.Equal (1, Obj ("Panel").GetComponent<ScrollRect> ().horizontalNormalizedPosition);
		// Picking flavour 5 stores it in GameManager and destroys the Canvas; 3.2 seconds later
		// Ob5 has settled at y -0.15.
		Send ("SelectFlavor", 5);
		Assert.Equal (5, GameManager.Instance.SelectSlush);
		Assert.Null (Obj ("Canvas"));
		Player.Wait (3.2f);
		Assert.Equal (-0.15f, Obj ("Ob5").transform.position.y, 2);
		// The continue button leads to scene 2, and Escape from scene 1 leads back to scene 0.
		Continues ("2");
		Escapes (1, 0, "0");
	}

	[Fact]
	public void FreezerPick ()
	{
		Load (1);
		// BtnEnbale switches Freezer1's button off at once; two seconds later, with the bowl at x
		// 1.84, the button is on again.
		Send ("BtnEnbale");
		Assert.False (Obj ("Freezer1").GetComponent<tk2dButton> ().enabled);
		Player.Wait (2);
		Assert.Equal (1.84f, Obj ("bowl").transform.position.x, 2);
		Assert.True (Obj ("Freezer1").GetComponent<tk2dButton> ().enabled);
		// Choosing freezer 9 stores flavour 9 and removes the button component from Freezer9
		// outright rather than disabling it.
		Send ("BtnSelection", 9);
		Assert.Equal (9, GameManager.Instance.SelectSlush);
		Assert.Empty (Obj ("Freezer9").GetComponents<tk2dButton> ());
		// After 2.6 seconds the strawberry has dropped to y -3.36 and the next button has come to
		// x -2.23.
		Player.Wait (2.6f);
		Assert.Equal (-3.36f, Obj ("Strawberry").transform.position.y, 2);
		Assert.Equal (-2.23f, Obj ("next").transform.position.x, 2);
		// The press opens the loading scene, which loads scene 2 on the following frame; Skip(1)
		// leaves out the first scene line, so only the loads after the press are compared.
		Player.Press ("next");
		Player.Frame ();
		Assert.Equal (new [] { "scene LoadingScene loaded", "scene 2 loaded" }, Log.Where (line => line.StartsWith ("scene")).Skip (1));
	}

	[Fact]
	public void Loading ()
	{
		// With SceneNumber 2, the loading scene at index 9 moves on after one frame to level 5, so
		// the number set is not the level reached.
		LoadingScene.SceneNumber = 2;
		Scenes.Start (9);
		Player.Frame ();
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void Cutting ()
	{
		// With flavour 2, after one second the blueberry is at local x 0.46 and the knife at
		// -1.92.
		Load (2, 2);
		Player.Wait (1);
		Assert.Equal (0.46f, Obj ("Blue").transform.localPosition.x, 2);
		Assert.Equal (-1.92f, Obj ("Knife").transform.localPosition.x, 2);
		// After two cuts and 1.5 seconds, the second blueberry piece shows and the knife's press
		// action has become Cutt1.
		Player.Press ("Knife");
		Player.Release ();
		Player.Press ("Knife");
		Player.Release ();
		Player.Wait (1.5f);
		Assert.True (Obj ("Scene").GetComponent<Script2> ().Blueberry [1].activeSelf);
		Assert.Equal ("Cutt1", Obj ("Knife").GetComponent<tk2dButton> ().ActionDown);
		// 2.1 seconds after the third cut BlueberryA[2] is still hidden, but the knife is enabled
		// again; the fourth cut shows it within 4.2 seconds.
		Player.Press ("Knife");
		Player.Release ();
		Player.Wait (2.1f);
		Assert.False (Obj ("Scene").GetComponent<Script2> ().BlueberryA [2].activeSelf);
		Assert.True (Obj ("Knife").GetComponent<tk2dButton> ().enabled);
		Player.Press ("Knife");
		Player.Release ();
		Player.Wait (4.2f);
		Assert.True (Obj ("Scene").GetComponent<Script2> ().BlueberryA [2].activeSelf);
		// Continue leads to scene 3; Escape from scene 2 with flavour 2 leads to scene 1.
		Continues ("3");
		Escapes (2, 2, "1");
	}

	[Fact]
	public void Scoops ()
	{
		// After three seconds the ice cream list sits at its bottom, vertical normalized position
		// 0.
		Load (3);
		Player.Wait (3);
		Assert.Equal (0, Obj ("P").GetComponent<ScrollRect> ().verticalNormalizedPosition);
		// Picking ice cream 4 stores it, destroys the list P and shows the scooping panel with the
		// hand hint.
		Send ("Icecreamss", 4);
		Assert.Equal (4, GameManager.Instance.Ice);
		Assert.Null (Obj ("P"));
		Assert.True (Obj ("GameObject").GetComponent<IceCreamScene> ().Paneeel.activeSelf);
		Assert.True (Obj ("hand").GetComponent<SpriteRenderer> ().enabled);
		// Pressing Item4 and moving to (0.2, -2.5) makes a scoop, held in item.move, that follows
		// the pointer's x; released there, it drops into the bowl between y -3.02 and -2.48 and
		// counts one scoop.
		Drag_Item item = Obj ("Item4").GetComponent<Drag_Item> ();
		Player.Press ("Item4");
		Player.Move (0.2f, -2.5f);
		GameObject scoop = item.move;
		Assert.Equal (0.2f, scoop.transform.position.x, 2);
		Player.Release ();
		Player.Frame ();
		Assert.InRange (scoop.transform.position.y, -3.02f, -2.48f);
		Assert.Equal (1, GameManager.Instance.Value);
		// A scoop released at x 3, outside the bowl, turns a full 360 degrees in half a second and
		// is gone a second later, and the count stays at 1.
		Player.Press ("Item4");
		Player.Move (0, -2.5f);
		scoop = item.move;
		Player.Move (3, -2.5f);
		Player.Release ();
		Player.Wait (0.5f);
		Assert.Equal (360, scoop.transform.eulerAngles.z, 1);
		Player.Wait (1);
		Assert.True (scoop == null);
		Assert.Equal (1, GameManager.Instance.Value);
		// With the other directions switched on, a short move makes no scoop and a long swipe up,
		// left or right makes one, and a right swipe that is as much up as across makes none.
		item.down = false;
		item.up = item.left = item.right = true;
		// Offsets are added to Item4's own position, so each move is measured from where the press
		// began; item.move is read before the release, so the move alone decides whether a scoop
		// appears.
		Vector3 at = Obj ("Item4").transform.position;
		foreach (var (x, y, scoops) in new [] { (0.2f, 0.5f, false), (-0.6f, 0f, false), (0f, 3f, true), (-1.6f, 0f, true), (1.6f, 0f, true), (1.6f, 1.6f, false) })
		{
			Player.Press ("Item4");
			Player.Move (at.x + x, at.y + y);
			Assert.Equal (scoops, item.move != null);
			Player.Release ();
		}
		// Btn opens scene 4, and so does Next on a fresh load of scene 3; Escape from scene 3
		// leads to scene 1.
		Send ("Btn");
		Assert.Contains ("scene 4 loaded", Log);
		Load (3);
		Send ("Next");
		Assert.Equal ("scene 4 loaded", Log.Last ());
		Escapes (3, 0, "1");
	}

	[Fact]
	public void FillTheBlender ()
	{
		// Flavour 5 and ice 2; the drop point (-0.5, -1) lies inside the blender area that
		// BlenderZoneEdgesAndSnapBack maps.
		Load (4, 5, 2);
		Assert.True (Obj ("Cap").GetComponent<tk2dButton> ().enabled);
		// Opening the cap brings the water jug in to local x 1.91; after each drop into the
		// blender the next ingredient slides in to x 1.65.
		Player.Press ("Cap");
		Player.Wait (1.5f);
		Assert.Equal (1.91f, Obj ("WaterJug").transform.localPosition.x, 2);
		Drag ("WaterJug", -0.5f, -1);
		Player.Wait (5);
		Assert.Equal (1.65f, Obj ("Yougurt").transform.position.x, 2);
		Drag ("Yougurt", -0.5f, -1);
		Player.Wait (5);
		// Dropped at (3, 3), outside the area, the cream bowl snaps back to its rest at (1.65,
		// -2.26) before the real drop.
		Drag ("CreamBowl", 3, 3);
		At ("CreamBowl", 1.65f, -2.26f);
		Drag ("CreamBowl", -0.5f, -1);
		Player.Wait (3);
		// A poured ingredient's piece becomes a child of GameObject, so its parent shows that it
		// went in.
		Assert.Equal (Obj ("GameObject").transform, Obj ("Ice9").transform.parent);
		Drag ("ice-bowl", -0.5f, -1);
		Player.Wait (3);
		Assert.Equal (Obj ("GameObject").transform, Obj ("ice-9").transform.parent);
		At ("FruitsBowl3", 1.65f, -2.26f);
		// The blend button stays off until the fruit bowl is in, and turns on once K10 is in the
		// blender.
		Assert.False (Obj ("BtnBlend").GetComponent<tk2dButton> ().enabled);
		Drag ("FruitsBowl3", -0.5f, -1);
		Player.Wait (3);
		Assert.Equal (Obj ("GameObject").transform, Obj ("K10").transform.parent);
		Assert.True (Obj ("BtnBlend").GetComponent<tk2dButton> ().enabled);
		// Pouring the cola starts the M1 particles within a second.
		Drag ("cola-bottle", -0.5f, -1);
		Player.Wait (1);
		Assert.True (Obj ("M1").GetComponent<ParticleSystem> ().isPlaying);
		// With flavour 8, dropping the three syrup bottles one after another also turns the blend
		// button on, and no logged line in the whole test mentions an exception.
		Load (4, 8);
		foreach (string syrup in new [] { "flavour-1", "flavour-2", "flavour-3" })
		{
			Drag (syrup, -0.5f, -1);
			Player.Wait (4);
		}
		Assert.True (Obj ("BtnBlend").GetComponent<tk2dButton> ().enabled);
		Assert.DoesNotContain (Log, line => line.Contains ("Exception"));
	}

	[Fact]
	public void Blend ()
	{
		Load (4, 5, 2);
		// A disabled tk2dButton sends nothing, so a press before btnblendenab leaves the sprite
		// name at its default null.
		Player.Press ("BtnBlend");
		Assert.Null (Obj ("BtnBlend").GetComponent<tk2dSprite> ().spriteName);
		Send ("btnblendenab");
		// Once the button is enabled, the press switches its sprite to Button-On and starts
		// Flav5's animator.
		Player.Press ("BtnBlend");
		Assert.Equal ("Button-On", Obj ("BtnBlend").GetComponent<tk2dSprite> ().spriteName);
		Assert.True (Obj ("Flav5").GetComponent<Animator> ().enabled);
		// Swing samples twelve frames: 1.6 seconds in the jug turns more than 0.1 degrees, and 6.5
		// seconds later it is still, the mask has risen to y 3.6 and K10 is gone.
		Player.Wait (1.6f);
		Assert.True (Swing ("Jug") > 0.1f);
		Player.Wait (6.5f);
		Assert.Equal (3.6f, Obj ("MaskA5").transform.position.y, 2);
		Assert.Equal (0, Swing ("Jug"), 2);
		Assert.Null (Obj ("K10"));
		// Nine seconds on, ice-9 is gone and the continue button has popped in; a press on it
		// passes through the loading scene to scene 5.
		Player.Wait (9);
		Assert.Null (Obj ("ice-9"));
		Assert.Equal (0.8f, Obj ("Button").transform.localScale.x, 2);
		Player.Press ("Button");
		Player.Wait (0.6f);
		Assert.Equal (new [] { "scene LoadingScene loaded", "scene 5 loaded" }, Log.Where (line => line.StartsWith ("scene")).Skip (1));
	}

	[Fact]
	public void OtherDragChains ()
	{
		// With no flavour picked, a mould dropped before the jug is poured ends at (2, -2).
		Load (4);
		Drag ("Mould", -0.5f, -0.5f);
		At ("Mould", 2, -2);
		// After the jug pours, 12.5 seconds bring the water to full opacity, the freezer to y 0.39
		// and the mould's collider back on.
		Drag ("Jug", -0.5f, -1);
		Player.Wait (12.5f);
		Assert.Equal (1, Obj ("Water3").GetComponent<tk2dSprite> ().color.a);
		Assert.Equal (0.39f, Obj ("frezer").transform.position.y, 2);
		Assert.True (Obj ("Mould").GetComponent<BoxCollider> ().enabled);
		// This time the mould goes in: four seconds later Water4 shows after-frezz-2 and the
		// freezer swings; six seconds on it stands still, the bar is at scale 0 and the continue
		// button has popped in.
		Drag ("Mould", -0.5f, -0.5f);
		Player.Wait (4);
		Assert.Equal ("after-frezz-2", Obj ("Water4").GetComponent<tk2dSprite> ().spriteName);
		Assert.True (Swing ("frezer") > 0.1f);
		Player.Wait (6);
		Assert.Equal (0, Swing ("frezer"), 2);
		Assert.Equal (0, Obj ("Bar").transform.localScale.x);
		Assert.Equal (0.8f, Obj ("Button").transform.localScale.x, 2);
		// Dragging the ball 1.5 to the right turns on the hand animation and Btn; dragging the LED
		// 1.5 to the left sets Alumi, brings the tap to full scale and removes the LED's collider.
		Drag ("Ball", 1.5f, 0);
		Player.Wait (1.1f);
		Assert.True (Obj ("hand1").GetComponent<Animator> ().enabled);
		Assert.True (Obj ("Btn").GetComponent<tk2dButton> ().enabled);
		Drag ("LED", -1.5f, 0);
		Player.Wait (4.5f);
		Assert.True (GameManager.Instance.Alumi);
		Assert.Equal (1, Obj ("Tap").transform.localScale.x, 2);
		Assert.Empty (Obj ("LED").GetComponents<BoxCollider> ());
	}

	[Fact]
	public void SlushMachine ()
	{
		// Flavour 3 shows the third slush and the sprites Color3 and Flav3, so the sprite names
		// follow the flavour number.
		Load (5, 3);
		Assert.True (Obj ("Scene").GetComponent<Script5> ().Slush [3].activeSelf);
		Assert.Equal ("Color3", Obj ("Flavour").GetComponent<tk2dSprite> ().spriteName);
		Assert.Equal ("Flav3", Obj ("UpMachine").GetComponent<tk2dSprite> ().spriteName);
		// Holding the machine button pours. After the release the mask's y lies between 0.005 and
		// 0.04 and stays the same for three seconds, so filling runs only while the button is
		// held.
		Player.Press ("BtnMachine");
		Player.Wait (4);
		Assert.True (Obj ("Pour").GetComponent<AudioSource> ().isPlaying);
		Player.Release ();
		float paused = Obj ("Mask3").transform.localPosition.y;
		Assert.InRange (paused, 0.005f, 0.04f);
		Player.Wait (3);
		Assert.Equal (paused, Obj ("Mask3").transform.localPosition.y);
		// Held again, the fill reaches its top of 0.04 within 4.1 seconds and stays there through
		// 4.4 more seconds of holding; after that the button is off.
		Player.Press ("BtnMachine");
		Player.Wait (4.1f);
		Assert.Equal (0.04f, Obj ("Mask3").transform.localPosition.y, 3);
		Player.Wait (4.4f);
		Player.Release ();
		Assert.Equal (0.04f, Obj ("Mask3").transform.localPosition.y, 3);
		Assert.False (Obj ("BtnMachine").GetComponent<tk2dButton> ().enabled);
		// Continue leads to scene 6; Escape from scene 5 leads to scene 1.
		Continues ("6");
		Escapes (5, 3, "1");
	}

	[Fact]
	public void CreamMachine ()
	{
		// Flavour 4 shows smoothie F4; cream machine 3 is stored in creamfil and gives the four
		// machine sprites names ending in 3.
		Load (6, 4);
		Assert.Equal ("F4", Obj ("Smoothie").GetComponent<tk2dSprite> ().spriteName);
		Send ("Machines", 3);
		Assert.Equal (3, GameManager.Instance.creamfil);
		Assert.Equal (new [] { "Flav3", "Handle3", "Cream3", "Icon3" }, new [] { "Machine", "Handle", "Cream", "Icon" }.Select (name => Obj (name).GetComponent<tk2dSprite> ().spriteName));
		// Pulling the handle switches it to HandleA3 and starts Particle3; Next is still at x 0
		// after 5.5 seconds and at 2.51 a second and a half later.
		Player.Press ("Handle");
		Assert.Equal ("HandleA3", Obj ("Handle").GetComponent<tk2dSprite> ().spriteName);
		Assert.True (Obj ("Particle3").GetComponent<ParticleSystem> ().isPlaying);
		Player.Wait (5.5f);
		Assert.Equal (0, Obj ("Next").transform.position.x);
		Player.Wait (1.5f);
		Assert.Equal (2.51f, Obj ("Next").transform.position.x, 2);
		Player.Press ("Next");
		Assert.Contains ("scene 7 loaded", Log);
		// On a fresh load, machine 7 destroys the Icon.
		Load (6);
		Send ("Machines", 7);
		Assert.Null (Obj ("Icon"));
	}

	[Fact]
	public void Toppings ()
	{
		// Flavour 6 and cream 2 pick the sprites Flavorssss6 and Cream2.
		Load (7, 6, 0, 2);
		Assert.Equal ("Flavorssss6", Obj ("Flav").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("Cream2", Obj ("Cream").GetComponent<tk2dSprite> ().spriteName);
		Script6 script = Obj ("Scene").GetComponent<Script6> ();
		// Each menu button leaves exactly one panel showing; Cups, pressed last, leaves the fifth.
		foreach (string button in new [] { "candy", "Sprankle", "Fruty", "Sticks", "Cups" })
		{
			Send (button);
			Assert.Single (script.Panels, panel => panel.activeSelf);
		}
		Assert.True (script.Panels [4].activeSelf);
		// 2.6 seconds after Fruty its list has scrolled to the top; shape 4 switches ShapeG to Z4.
		Send ("Fruty");
		Player.Wait (2.6f);
		Assert.Equal (1, Obj ("Panel").GetComponent<ScrollRect> ().verticalNormalizedPosition);
		Send ("Shapessss", 4);
		Assert.Equal ("Z4", Obj ("ShapeG").GetComponent<tk2dSprite> ().spriteName);
		// Dropped at (0.5, -1), the topping stays there; after Next a drag to (2, 2) leaves it in
		// place, the stick button is on and bg-2 has exactly one EatScript.
		Drag ("Topping1", 0.5f, -1);
		At ("Topping1", 0.5f, -1);
		Send ("Next");
		Drag ("Topping1", 2, 2);
		At ("Topping1", 0.5f, -1);
		Assert.True (Obj ("Stick").GetComponent<tk2dButton> ().enabled);
		Assert.Single (Obj ("bg-2").GetComponents<EatScript> ());
		// 3.5 seconds later Wapas has scaled to 0.7.
		Player.Wait (3.5f);
		Assert.Equal (0.7f, Obj ("Wapas").transform.localScale.x, 2);
	}

	[Fact]
	public void DrinkEatAndRefill ()
	{
		Load (7);
		// Holding the stick for two seconds lowers the mask; after the release it stays where it
		// is and the refill button is still hidden.
		Send ("Next");
		Player.Press ("Stick");
		Player.Wait (2);
		Player.Release ();
		float drained = Obj ("Mask").transform.localPosition.y;
		Player.Wait (1);
		Assert.Equal (drained, Obj ("Mask").transform.localPosition.y);
		Assert.False (Obj ("Scene").GetComponent<Script6> ().BtnRefil.activeSelf);
		// Six more seconds of holding bring up the refill button.
		Player.Press ("Stick");
		Player.Wait (6);
		Assert.True (Obj ("Scene").GetComponent<Script6> ().BtnRefil.activeSelf);
		Player.Release ();
		// The presses on bg-2 around a press on Topping2 leave two children in ContainerA, the
		// second at y 0.
		Player.Press ("bg-2");
		Player.Release ();
		Player.Press ("Topping2");
		Player.Release ();
		Player.Press ("bg-2");
		Player.Release ();
		Assert.Equal (2, Obj ("ContainerA").transform.childCount);
		Assert.Equal (0, Obj ("ContainerA").transform.GetChild (1).position.y, 2);
		// Re empties ContainerA and puts the mask back at y 0.
		Send ("Re");
		Assert.Equal (0, Obj ("ContainerA").transform.childCount);
		Assert.Equal (0, Obj ("Mask").transform.localPosition.y);
	}

	[Fact]
	public void EndButtons ()
	{
		// Each end button, pressed on a fresh load of scene 7, loads its scene as the last log
		// line.
		foreach (var (button, scene) in new [] { ("home", "0"), ("reply", "1"), ("Back", "1"), ("Mini", "8") })
		{
			Load (7);
			Send (button);
			Assert.Equal ("scene " + scene + " loaded", Log.Last ());
		}
		Load (7);
		// rate logs a store page being opened; Escape from scene 7 leads to scene 1.
		Send ("rate");
		Assert.Equal ("open https://play.google.com/store/apps/details?id=com.samplestudio.slush", Log.Last ());
		Escapes (7, 0, "1");
	}

	[Fact]
	public void Balloons ()
	{
		Load (8);
		Mini2 game = Obj ("Scene").GetComponent<Mini2> ();
		// After 5.5 seconds six balloons hang under BallonParent, the first above y 1.
		Player.Wait (5.5f);
		Assert.Equal (6, Obj ("BallonParent").transform.childCount);
		Assert.True (Obj ("BallonParent").transform.GetChild (0).position.y > 1);
		// Two scores show Score=2 and high gives HighScore=2, while DisplayScore shows
		// YourScore=1.
		Send ("Score");
		Send ("Score");
		Assert.Equal ("Score=2", game.scorecount.text);
		Send ("high");
		Assert.Equal ("HighScore=2", game.ScoreHigh.text);
		Send ("DisplayScore");
		Assert.Equal ("YourScore=1", game.ScoreDisplay.text);
		Send ("Confetti");
		Assert.True (Obj ("Glittery").GetComponent<ParticleSystem> ().isPlaying);
		// After 55 more seconds the countdown reads Time 60; three seconds later timeleft is 60,
		// the balloons are gone and the end screen is at full scale.
		Player.Wait (55);
		Assert.Equal ("Time 60", Obj ("Scene").GetComponent<Timer> ().countdownText.text);
		Player.Wait (3);
		Assert.Equal (60, Obj ("Scene").GetComponent<Timer> ().timeleft);
		Assert.Null (Obj ("BallonParent"));
		Assert.Equal (1, Obj ("Screen").transform.localScale.x, 2);
		// Each end button is pressed on a fresh load; Escape from scene 8 leads to scene 7.
		foreach (var (button, line) in new [] { ("home", "scene 0 loaded"), ("reply", "scene 8 loaded"), ("rate", "open https://play.google.com/store/apps/details?id=com.samplestudio.slush") })
		{
			Load (8);
			Send (button);
			Assert.Equal (line, Log.Last ());
		}
		Escapes (8, 0, "7");
	}

	[Fact]
	public void ProgressAcrossScenes ()
	{
		// Unlike Load, these picks travel through GameManager: flavour 7 goes from scene 1 to the
		// ice cream scene, where three drags into the bowl count three scoops.
		Load (1);
		Send ("SelectFlavor", 7);
		Send ("Next");
		Player.Frame ();
		Send ("Icecreamss", 4);
		for (int i = 0; i < 3; i++)
		{
			Drag ("Item4", 0, -2.5f);
		}
		Assert.Equal (3, GameManager.Instance.Value);
		// Btn reaches scene 4, with ice sprite ice4 and the seventh flavour object shown; Next,
		// Next and next carry flavour 7 on to Color7, F7 and, with cream 2, Flavorssss7.
		Send ("Btn");
		Player.Frame ();
		Assert.Equal ("ice4", Obj ("Ice1").GetComponent<tk2dSprite> ().spriteName);
		Assert.True (Obj ("Scene").GetComponent<Script4> ().Flvorss [7].activeSelf);
		Send ("Next");
		Player.Wait (0.6f);
		Assert.Equal ("Color7", Obj ("Flavour").GetComponent<tk2dSprite> ().spriteName);
		Send ("Next");
		Player.Frame ();
		Assert.Equal ("F7", Obj ("Smoothie").GetComponent<tk2dSprite> ().spriteName);
		Send ("Machines", 2);
		Send ("next");
		Player.Frame ();
		Assert.Equal ("Cream2", Obj ("Cream").GetComponent<tk2dSprite> ().spriteName);
		Assert.Equal ("Flavorssss7", Obj ("Flav").GetComponent<SpriteRenderer> ().sprite.name);
		// Mini from the last scene sets timestop.
		Send ("Mini");
		Player.Frame ();
		Assert.True (GameManager.Instance.timestop);
	}

}
