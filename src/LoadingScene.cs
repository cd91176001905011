using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading scene goes on to the scene that SceneNumber names: 1 leads to cutting (2), 2 to the
/// slush machine (5).
/// </summary>
public class LoadingScene : MonoBehaviour
{

	public static int SceneNumber;

	void Start ()
	{

		if (SceneNumber == 1)
		{
			SceneManager.LoadScene (2);
		}

		if (SceneNumber == 2)
		{
			SceneManager.LoadScene (5);
		}

	}

}
