using UnityEngine.SceneManagement;
using UnityEngine;

public class unload : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Single mode replaces the current scene with mainScene.
		SceneManager.LoadScene ("mainScene");
	}
}
