using UnityEngine;

/// <summary>
/// The area that can be eaten: the rectangle that its object covers in world units, centred on its
/// position and as large as its scale.
/// </summary>
public class EatRect : MonoBehaviour
{

	public bool Contains (Vector3 point)
	{
		return Mathf.Abs (point.x - transform.position.x) <= transform.localScale.x / 2 && Mathf.Abs (point.y - transform.position.y) <= transform.localScale.y / 2;
	}

}
