using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays a scene of the example's scene list through the engine stand-in, as the example does, and
/// keeps the log.
/// </summary>
public abstract class Play
{

	protected readonly List<string> Log = new List<string> ();

	protected Play ()
	{
		Player.log = Log.Add;
	}

	// Loads the scene with the picks that the scenes before it would have made.
	protected static void Load (int scene, int flavour = 0, int ice = 0, int cream = 0)
	{
		Scenes.Start (scene);
		GameManager.Instance.SelectSlush = flavour;
		GameManager.Instance.Ice = ice;
		GameManager.Instance.creamfil = cream;
		Player.Frame ();
	}

	// The continue button has popped in, and a press on it loads the scene named.
	protected void Continues (string scene)
	{
		Assert.Equal (0.8f, Obj ("Button").transform.localScale.x, 2);
		Player.Press ("Button");
		Assert.Equal ("scene " + scene + " loaded", Log [Log.Count - 1]);
	}

	// Escape in the scene, loaded again with the same flavour, goes back to the scene named.
	protected void Escapes (int scene, int flavour, string back)
	{
		Load (scene, flavour);
		Player.Key (KeyCode.Escape);
		Assert.Equal ("scene " + back + " loaded", Log [Log.Count - 1]);
	}

	protected static void Send (string method, params object [] args)
	{
		Player.Send (method, args);
		Player.Frame ();
	}

	protected static void Drag (string name, float x, float y)
	{
		Player.Press (name);
		Player.Move (x, y);
		Player.Release ();
	}

	protected static GameObject Obj (string name)
	{
		return Player.Lookup (name);
	}

	protected static void At (string name, float x, float y)
	{
		Assert.Equal (x, Obj (name).transform.position.x, 2);
		Assert.Equal (y, Obj (name).transform.position.y, 2);
	}

	// The widest turn of the object over the next twelve frames.
	protected static float Swing (string name)
	{
		float widest = 0;
		for (int i = 0; i < 12; i++)
		{
			Player.Frame ();
			widest = System.Math.Max (widest, System.Math.Abs (Obj (name).transform.eulerAngles.z));
		}
		return widest;
	}

}
