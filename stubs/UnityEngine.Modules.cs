// Stand-in for the Unity engine's UI, event, scene and imported-only namespaces that the scene
// scripts use.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class ScrollRect : Behaviour
	{
		public float horizontalNormalizedPosition, verticalNormalizedPosition;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown (PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// A scene loads at the end of the frame that asks for it.
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Player.pendingLoad = sceneBuildIndex;
		}

		public static void LoadScene (string sceneName)
		{
			LoadScene (Player.scenes.FindIndex (scene => scene.Key == sceneName));
		}
	}
}

// The scripts only import these two namespaces.
namespace UnityEngine.Advertisements
{
	static class Imported
	{
	}
}

namespace TMPro
{
	static class Imported
	{
	}
}
