using UnityEngine;

/// <summary>
/// Lets a topping be dragged: it keeps the grab offset as Drag does and stays where it is let go,
/// since toppings have no drop zone.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{

	private Vector3 offset;

	void OnMouseDown ()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void OnMouseDrag ()
	{
		transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
	}

}
