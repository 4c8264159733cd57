/*
 * Plays a full-screen movie, then reveals the tmS button after 30 seconds; endScene unloads the
 * "test" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class testmov : MonoBehaviour {

	public Button tmS;

	// Use this for initialization
	void Start () {
		StartCoroutine(ButtonOn());
	}

	IEnumerator ButtonOn(){
		Handheld.PlayFullScreenMovie ("movie_test.mp4");
		// Realtime wait, unaffected by Time.timeScale.
		yield return new WaitForSecondsRealtime (30.0f);
		tmS.transform.localScale = new Vector2 (1, 1);
	}

	public void endScene(){
		SceneManager.UnloadSceneAsync ("test");
	}
}
