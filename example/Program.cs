using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the Unity player's part. It loads scene 0 of the build's scene list and plays
/// the input lines that it reads (see README), printing the log, scene loads and opened pages.
/// </summary>
public static class Program
{

	public static void Main ()
	{
		Scenes.Start ();
		string line;
		// Reading stops at end of input or as soon as the game quits, so lines after a quit are
		// never played.
		while (!Player.quit && (line = Console.ReadLine ()) != null)
		{
			// Runs of spaces give no empty words, and a blank line gives none at all, so its first
			// word is null and the line is skipped.
			string [] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.FirstOrDefault ())
			{
			case "press":
				Player.Press (words [1]);
				break;
			case "move":
				Player.Move (Number (words [1]), Number (words [2]));
				break;
			case "release":
				Player.Release ();
				break;
			case "key":
				Player.Key (Enum.Parse<KeyCode> (words [1]));
				break;
			case "wait":
				Player.Wait (Number (words [1]));
				break;
			case "send":
				Player.Send (words [1], words.Skip (2).Select (word => (object)int.Parse (word)).ToArray ());
				Player.Frame ();
				break;
			case "show":
				Console.WriteLine (Show (words [1]));
				break;
			case null:
				break;
			default:
				Console.WriteLine ("unknown input: " + line);
				break;
			}
		}
	}

	static float Number (string word)
	{
		// The invariant culture makes "0.5" parse the same on every machine, whatever its decimal
		// separator.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static string Show (string name)
	{
		GameObject obj = Player.Lookup (name);
		if (obj == null)
		{
			return name + ": none";
		}
		tk2dSprite tk = obj.GetComponents<tk2dSprite> ().FirstOrDefault ();
		SpriteRenderer renderer = obj.GetComponents<SpriteRenderer> ().FirstOrDefault ();
		Text text = obj.GetComponents<Text> ().FirstOrDefault ();
		ScrollRect scroll = obj.GetComponents<ScrollRect> ().FirstOrDefault ();
		// A tk2d sprite wins over a SpriteRenderer for the sprite name and alpha; with neither,
		// the line shows "-" and alpha 1.
		return string.Format (CultureInfo.InvariantCulture, "{0}: active {1}, position {2}, rotation {3:0.00}, scale {4}, sprite {5}, alpha {6:0.00}, sound {7}, particles {8}",
			name, obj.activeSelf, obj.transform.position, obj.transform.eulerAngles.z, obj.transform.localScale,
			tk?.spriteName ?? renderer?.sprite?.name ?? "-", tk?.color.a ?? renderer?.color.a ?? 1,
			obj.GetComponents<AudioSource> ().Any (sound => sound.isPlaying), obj.GetComponents<ParticleSystem> ().Any (particles => particles.isPlaying))
			+ ", children " + obj.transform.childCount
			+ (text is null ? "" : ", text " + text.text)
			+ (scroll is null ? "" : string.Format (CultureInfo.InvariantCulture, ", scroll ({0:0.00}, {1:0.00})", scroll.horizontalNormalizedPosition, scroll.verticalNormalizedPosition))
			+ (renderer is null ? "" : ", drawn " + renderer.enabled);
	}

}
