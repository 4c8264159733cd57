/*
 * When the kite first touches this coin, plays the sound once, then pulls the coin toward coinUI
 * one unit per physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class coinMove : MonoBehaviour {
	public Transform coinUI;
	public AudioSource coinsound;

	int coinMoves = 0;

	void FixedUpdate ()
	{
		if(coinMoves.Equals(1))
		{
			transform.position = Vector3.MoveTowards(transform.position, coinUI.position, 1f);
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag.Equals("kite")){
			if(coinMoves.Equals(0))
			{
				coinsound.Play();
			}

			coinMoves = 1;
		}
	}
}
