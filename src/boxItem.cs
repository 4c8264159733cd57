/*
 * Moves cloned box items toward the boxDeleter transform, one unit per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class boxItem : MonoBehaviour
{
	public Transform boxDeleter;

	void Update()
	{
		if(gameObject.name.Contains("(Clone)"))
		{
			transform.position = Vector3.MoveTowards(transform.position, boxDeleter.position,1f);
		}
	}
}
