/*
 * Checks, case by case, the rules that the scenes rely on: which level each flavour leads to, how
 * each cut ends, the edges of the blender and bowl drop areas, and when the best score is kept or
 * replaced.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the scenes rest on.
/// </summary>
public class RuleTests : Play
{

	[Fact]
	public void FlavourRouting ()
	{
		// Next goes straight to level 3 for flavours 2, 3 and 7 and to 2 otherwise. Btn goes
		// straight to 3 for flavour 8 and otherwise to level 9, which reaches 2 a frame later. For
		// flavour 7, Next gives 3 and Btn gives 9, then 2.
		for (int flavour = 1; flavour < 10; flavour++)
		{
			Load (1);
			GameManager.Instance.SelectSlush = flavour;
			Send ("Next");
			Assert.Equal (flavour == 2 || flavour == 3 || flavour == 7 ? 3 : 2, Application.loadedLevel);
			Load (1);
			GameManager.Instance.SelectSlush = flavour;
			Send ("Btn");
			Assert.Equal (flavour == 8 ? 3 : 9, Application.loadedLevel);
			Player.Frame ();
			Assert.Equal (flavour == 8 ? 3 : 2, Application.loadedLevel);
		}
	}

	[Fact]
	public void EveryCutEndsWithTheButtonAndGrapesAndRainbowHaveNone ()
	{
		// Flavours 4 and 8 start the knife at x -4 and end with the button at scale 1; the rest
		// start at -1.92 and end at 0.8. A second cut is pressed only while the knife is still
		// enabled.
		for (int flavour = 1; flavour < 10; flavour++)
		{
			Load (2, flavour);
			Player.Wait (1);
			tk2dButton knife = Obj ("Knife").GetComponent<tk2dButton> ();
			Assert.Equal (flavour == 4 || flavour == 8 ? -4 : -1.92f, Obj ("Knife").transform.position.x, 2);
			Player.Press ("Knife");
			Player.Release ();
			Player.Wait (4);
			if (knife.enabled)
			{
				Player.Press ("Knife");
				Player.Release ();
			}
			Player.Wait (6);
			Assert.Equal (flavour == 4 || flavour == 8 ? 1 : 0.8f, Obj ("Button").transform.localScale.x, 2);
		}
	}

	[Fact]
	public void BlenderZoneEdgesAndSnapBack ()
	{
		Load (4);
		// Each path reaches a point just outside one edge without crossing the zone.
		foreach (float [] path in new [] { new [] { 0.56f, -1 }, new [] { 8, 2, -1.54f, 2, -1.54f, -1 }, new [] { 8, 1.11f, -0.5f, 1.11f }, new [] { 8, -3.32f, -0.5f, -3.32f } })
		{
			// After each release the jug is back at (8, -1) and keeps its Drag, which puts the
			// area between x -1.54 and 0.56 and between y -3.32 and 1.11.
			Player.Press ("WaterJug");
			for (int i = 0; i < path.Length; i += 2)
			{
				Player.Move (path [i], path [i + 1]);
			}
			Player.Release ();
			At ("WaterJug", 8, -1);
			Assert.NotEmpty (Obj ("WaterJug").GetComponents<Drag> ());
		}
		// 0.54 is just inside the right edge, so the jug is taken: it moves to (-0.7, 3.46) and
		// loses its Drag.
		Drag ("WaterJug", 0.54f, -1);
		Player.Wait (1);
		At ("WaterJug", -0.7f, 3.46f);
		Assert.Empty (Obj ("WaterJug").GetComponents<Drag> ());
	}

	[Fact]
	public void BowlAreaAndTheThirdScoop ()
	{
		Load (3);
		Send ("Icecreamss", 1);
		// Each of these drops lands just outside one side of the bowl and counts nothing; the
		// three drops below land inside and count three.
		foreach (var (x, y) in new [] { (1.05f, -2.5f), (-1.55f, -2.5f), (0f, -1.65f), (0f, -3.55f) })
		{
			Drag ("Item1", x, y);
		}
		Assert.Equal (0, GameManager.Instance.Value);
		foreach (var (x, y) in new [] { (0.95f, -2.5f), (-1.45f, -1.75f), (0f, -3.45f) })
		{
			Drag ("Item1", x, y);
		}
		Assert.Equal (3, GameManager.Instance.Value);
		// After the third scoop the next button arrives at x 2.4, and a fourth press and move
		// makes no scoop.
		Player.Wait (1.5f);
		Assert.Equal (2.4f, Obj ("next").transform.position.x, 2);
		Player.Press ("Item1");
		Player.Move (0, -2.5f);
		Assert.Null (Obj ("Item1").GetComponent<Drag_Item> ().move);
	}

	[Fact]
	public void BestScore ()
	{
		Scenes.Start (8);
		// The stored best of 5 is set before the first frame and is shown at once.
		PlayerPrefs.SetInt ("HighScore", 5);
		Player.Frame ();
		Mini2 game = Obj ("Scene").GetComponent<Mini2> ();
		Assert.Equal ("HighScore=5", game.ScoreHigh.text);
		// At a score of 3, confetti doesn't play and the best stays 5; at 5, equal to the best, it
		// plays; at 6, high stores and shows 6 and sets HighScoring to 1.
		for (int i = 0; i < 3; i++)
		{
			Send ("Score");
		}
		Send ("high");
		Send ("Confetti");
		Assert.Equal (5, PlayerPrefs.GetInt ("HighScore"));
		Assert.False (GameObject.Find ("Glittery").GetComponent<ParticleSystem> ().isPlaying);
		Send ("Score");
		Send ("Score");
		Send ("Confetti");
		Assert.True (Obj ("Glittery").GetComponent<ParticleSystem> ().isPlaying);
		Send ("Score");
		Send ("high");
		Assert.Equal (6, PlayerPrefs.GetInt ("HighScore"));
		Assert.Equal ("HighScore=6", game.ScoreHigh.text);
		Assert.Equal (1, game.HighScoring);
	}

}
