using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The build's scene list, the host's data: the scripts in each scene and the few objects that
/// their code expects the editor to have set up (buttons and their messages, draggable items).
/// Everything else a scene's code asks for by name is a blank placeholder.
/// </summary>
public static class Scenes
{

	/// <summary>
	/// A scene's place in this list is its build index, so the order must not change: scene loads
	/// by number use it, and "LoadingScene" is index 9.
	/// </summary>
	public static readonly List<KeyValuePair<string, Action>> List = new List<KeyValuePair<string, Action>>
	{
		new KeyValuePair<string, Action> ("0", Title),
		new KeyValuePair<string, Action> ("1", Flavour),
		new KeyValuePair<string, Action> ("2", Cutting),
		new KeyValuePair<string, Action> ("3", Scoops),
		new KeyValuePair<string, Action> ("4", Blender),
		new KeyValuePair<string, Action> ("5", SlushMachine),
		new KeyValuePair<string, Action> ("6", CreamMachine),
		new KeyValuePair<string, Action> ("7", Toppings),
		new KeyValuePair<string, Action> ("8", Balloons),
		new KeyValuePair<string, Action> ("LoadingScene", () => Player.Place ("Loading").AddComponent<LoadingScene> ())
	};

	public static void Start (int scene = 0)
	{
		// The rate buttons build the store link from this id, and the tests expect it in the
		// opened URL.
		Application.identifier = "com.samplestudio.slush";
		Player.Start (List, scene);
	}

	static void Title ()
	{
		Player.Place ("Title").AddComponent<Script0> ();
		// The tests expect the swing to stay between -10 and 10 degrees.
		Player.Place ("Swing").AddComponent<Rotstion> ().rotationvalue = 10;
	}

	static void Flavour ()
	{
		GameObject scene = Player.Place ("Scene");
		scene.AddComponent<Script1> ();
		scene.AddComponent<slection> ();
		GameObject frezzer = Player.Place ("frezzer");
		// Freezer1 to Freezer9 start disabled under one parent; the scene script enables them and
		// takes the button off the one picked.
		for (int i = 1; i < 10; i++)
		{
			Button ("Freezer" + i, null, false).transform.parent = frezzer.transform;
		}
		Button ("Button", "Next");
		Button ("next", "Btn");
	}

	static void Cutting ()
	{
		Player.Place ("Scene").AddComponent<Script2> ();
		Button ("Knife", null, true, -4, 3.3f);
		Button ("Button", "Next");
	}

	static void Scoops ()
	{
		IceCreamScene scene = Player.Place ("GameObject").AddComponent<IceCreamScene> ();
		Player.Place ("Script3").AddComponent<Script3> ();
		GameObject scoop = Player.Place ("Scoop", 0, 8);
		scoop.tag = "Items2";
		// One item per ice choice, all hidden, so the script can show the chosen one; each drops a
		// copy of the scoop, which is tagged "Items2".
		scene.Itemsss = new GameObject [10];
		for (int i = 0; i < 10; i++)
		{
			scene.Itemsss [i] = Player.Place ("Item" + i, 0, 1.5f);
			scene.Itemsss [i].SetActive (false);
			Drag_Item item = scene.Itemsss [i].AddComponent<Drag_Item> ();
			item.down = true;
			item.preFabInst = scoop;
		}
		Button ("next", "Btn");
	}

	static void Blender ()
	{
		Player.Place ("Scene").AddComponent<Script4> ();
		Button ("Cap", "BtnCAP", false);
		Button ("BtnBlend", "Btn", false);
		Button ("Btn", null, false);
		Button ("Button", "Next");
		foreach (string name in new [] { "Yougurt", "CreamBowl", "ice-bowl", "FruitsBowl1", "FruitsBowl2", "FruitsBowl3", "FruitsBowl4", "FruitsBowl5", "FruitsBowl6", "FruitsBowl7", "FruitsBowl8", "flavour-1", "flavour-2", "flavour-3" })
		{
			// These all wait at the same spot off to the right, and the script brings in one at a
			// time.
			Player.Place (name, 8, -2.26f).AddComponent<Drag> ();
		}
		Player.Place ("WaterJug", 8, -1).AddComponent<Drag> ();
		Player.Place ("cola-bottle", 2, 1).AddComponent<Drag> ();
		Player.Place ("Jug", 2, 2.5f).AddComponent<Drag> ();
		Player.Place ("Ball", -1, 2.5f).AddComponent<Drag> ();
		Player.Place ("LED", 1, 2.5f).AddComponent<Drag> ();
		// The mould's collider starts off, so it cannot be dragged until the script turns it on.
		Player.Place ("Mould", 2, -2).AddComponent<Drag> ().GetComponent<BoxCollider> ().enabled = false;
	}

	static void SlushMachine ()
	{
		Player.Place ("Scene").AddComponent<Script5> ();
		// Releasing the machine button sends BtnSlushUp, which pauses the pour.
		Button ("BtnMachine", "BtnSlush").GetComponent<tk2dButton> ().ActionUp = "BtnSlushUp";
		Button ("Button", "Next");
	}

	static void CreamMachine ()
	{
		Player.Place ("Scene").AddComponent<IcecreamFilling> ();
		Button ("Handle", "Btn");
		Button ("Next", "next");
	}

	static void Toppings ()
	{
		Player.Place ("Scene").AddComponent<Script6> ();
		Button ("Stick", "Soti", false).GetComponent<tk2dButton> ().ActionUp = "SotiA";
		GameObject parent = Player.Place ("ToppingParent");
		for (int i = 1; i < 4; i++)
		{
			// Topping1 to Topping3 sit at x = -1, 0 and 1.
			Player.Place ("Topping" + i, i - 2, 3.5f).AddComponent<Drag1> ().transform.parent = parent.transform;
		}
		Player.Place ("bg-2").transform.localScale = new Vector3 (4, 6, 1);
	}

	static void Balloons ()
	{
		GameObject scene = Player.Place ("Scene");
		scene.AddComponent<Mini2> ();
		scene.AddComponent<Timer> ();
	}

	// A tk2d button: its collider takes the presses, and it sends its message while enabled.
	static GameObject Button (string name, string message, bool enabled = true, float x = 0, float y = -4)
	{
		GameObject button = Player.Place (name, x, y);
		button.AddComponent<BoxCollider> ();
		tk2dButton tk = button.AddComponent<tk2dButton> ();
		tk.ActionDown = message;
		tk.enabled = enabled;
		return button;
	}

}
