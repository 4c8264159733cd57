/*
 * Replaces the current scene with mainScene as soon as Start runs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class starter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SceneManager.LoadScene ("mainScene");
	}
}
