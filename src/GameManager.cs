using UnityEngine;

/// <summary>
/// Carries the picks from one scene to the next: it is made when it is first asked for and
/// survives scene loads.
/// </summary>
public class GameManager : MonoBehaviour
{

	static GameManager instance;

	public int SelectSlush;

	public int Ice;

	public int creamfil;

	public int Bunty_Val;

	public int Value;

	public bool timestop;

	public bool Alumi;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject ("GameManager").AddComponent<GameManager> ();
				DontDestroyOnLoad (instance.gameObject);
			}
			return instance;
		}
	}

}
