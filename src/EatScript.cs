using UnityEngine;

/// <summary>
/// Each press inside this object's EatRect takes a bite: a new child of "ContainerA" at the press
/// point, which Script6's Re clears.
/// </summary>
public class EatScript : MonoBehaviour
{

	void Update ()
	{

		if (Input.GetMouseButtonDown (0))
		{

			Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);

			if (GetComponent<EatRect> ().Contains (point))
			{

				GameObject bite = new GameObject ("Bite");

				bite.transform.parent = GameObject.Find ("ContainerA").transform;

				bite.transform.position = new Vector3 (point.x, point.y, 0);

			}

		}

	}

}
