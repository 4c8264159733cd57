/*
 * Moves the camera toward target while main.titleOn is 0, pulls the logo toward the camera while
 * the camera is above y 30, and publishes firstBosang through a static field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class startCam : MonoBehaviour {

	private Transform camTransForm;
	public float speed;
	public Transform target;

	public Canvas titleUi;
	public Transform valvonixLogo;
	public Sprite firstBosang;
	public static Sprite FirstBosangsp;
	
	// Use this for initialization
	void Start () {
		camTransForm = GetComponent<Transform>();
		FirstBosangsp = firstBosang;
	}
	
	// Update is called once per frame
	void Update () {
		if (main.titleOn == 0) {
			float step = speed * Time.deltaTime;

			camTransForm. position = 
				Vector3.MoveTowards (camTransForm.position, 
					target.position, 
					step);

			// MoveTowards lands exactly on the target within one step, so this fires once: it
			// shows the title UI, sets main.titleOn to 1 to stop this block, and alerts on a first
			// start.
			if (transform.position.Equals (target.position)) {
				titleUi.enabled = true;
				main.titleOn = 1;

				if (main.firstStart == 1) {
					language.alert (10,11,FirstBosangsp);
				}
			}

			if (transform.position.y > 30) {
				valvonixLogo.position = Vector3.MoveTowards (valvonixLogo.position, camTransForm.position, step);
			}
		}
	}
}
