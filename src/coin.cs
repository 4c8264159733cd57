/*
 * Scrolls spawned coinSet clones downward at main.coinSpeed units per second, independent of frame
 * rate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class coin : MonoBehaviour
{
	void Update()
	{
		if(transform.gameObject.name.Contains("coinSet(Clone)"))
		{
			transform.Translate(Vector2.down*Time.deltaTime * main.coinSpeed);
		}
	}
}
