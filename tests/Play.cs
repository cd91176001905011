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
