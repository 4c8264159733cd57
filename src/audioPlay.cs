/*
 * Plays the AudioSource attached to this GameObject on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class audioPlay : MonoBehaviour
{
	public void AudioPlay() //Play()を再生
	{
	    AudioSource audioSource = GetComponent<AudioSource>();
	    audioSource.Play();
	}
}
