/*
 * unloadLevel queues a scene name; Update then plays the attached sound and, eight frames later,
 * destroys the DontDestroyOnLoad object and unloads that scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class unloadScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	string unloadOn = string.Empty;
	int Close;
	int SoundOn;
	int closeCount;

    public Canvas Iap;
	
	// Update is called once per frame
	void Update () {
		if (!unloadOn.Equals (string.Empty) && Close.Equals (0) && SoundOn.Equals (0)) {			
			gameObject.GetComponent<AudioSource> ().Play ();
			SoundOn = 1;
			closeCount = 0;
		}
		// closeCount is reset to 0 when the sound starts and rises by one per frame, so it first
		// exceeds 7 eight frames after the sound starts.
		if (unloadOn != string.Empty && closeCount > 7 && SoundOn == 1) {
			Close = 1;
		}
		if(Close.Equals(1)) {
			Destroy (GameObject.Find ("DontDestroyOnLoad"));
			SceneManager.UnloadSceneAsync (unloadOn);
			unloadOn = string.Empty;
			Close = 0;
			SoundOn = 0;
		}
		closeCount++;
	}
		
	public void unloadLevel(string Scene) {
		unloadOn = Scene;
	}

    public void iapClose()
    {
        Iap.enabled = false;
    }
    public void reloadScenes(string unScene)
    {
        SceneManager.UnloadSceneAsync(unScene);
        SceneManager.LoadScene(unScene, LoadSceneMode.Additive);
    }
}
