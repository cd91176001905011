// Stand-ins for 2D Toolkit's tk2dSprite and tk2dButton, run by the engine stand-in; nothing is drawn.
using UnityEngine;

// Keeps the name of the sprite that it shows and its colour.
public class tk2dSprite : MonoBehaviour
{
	public string spriteName;

	public Color color = new Color (1, 1, 1, 1);

	public void SetSprite (string name)
	{
		spriteName = name;
	}
}

// While enabled, a press on its object sends ActionDown, and the release ActionUp, to the loaded
// scene's scripts.
public class tk2dButton : MonoBehaviour
{
	public string ActionDown, ActionUp;

	void OnMouseDown ()
	{
		Send (ActionDown);
	}

	void OnMouseUp ()
	{
		Send (ActionUp);
	}

	void Send (string message)
	{
		if (enabled && !string.IsNullOrEmpty (message))
			Player.Send (message);
	}
}
