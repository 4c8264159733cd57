/*
 * Spins the object about Z, adding 10 degrees every frame.
 */
using UnityEngine;

public class loader : MonoBehaviour 
{
	private float startR = 0;
	void Update () {
		transform.rotation  = Quaternion.Euler(new Vector3(0, 0, startR));
		startR += 10;
	}
}
