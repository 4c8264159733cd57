/*
 * Scrolls the material's texture offset each frame from a coroutine: x moves by scrollSpeed times
 * main.winding, and y advances only while main.spaceOn is 1.
 */
using UnityEngine;
using System.Collections;

public class star1 : MonoBehaviour {
	public float scrollSpeed; 
	Material thisMaterial; 

	// 움직이는 속도 
	public string type;

	// Use this for initialization
	void Start () {
		thisMaterial = GetComponent<Renderer>().material; //cache the material 

		StartCoroutine(roll());
	}

	IEnumerator roll(){
		while (true){
			Vector2 newOffset = thisMaterial.mainTextureOffset;
			float ySpeed = 0.0f;

			// type sets the y speed (0.15 for "star1", 0.5 for "star2"), dash.dashOn overrides it
			// with 200, and any other case writes y back to 0.
			if (main.spaceOn == 1.0f) {				
				if (type.Equals ("star1")) {
					ySpeed = newOffset.y + 0.15f * Time.deltaTime;
				}
				if (type.Equals ("star2")) {
					ySpeed = newOffset.y + 0.5f * Time.deltaTime;
				}

				if (dash.dashOn == 1.0f) {
					ySpeed = newOffset.y + 200.0f * Time.deltaTime;
				}
			} else {
				ySpeed = 0.0f;
			}

			newOffset.Set (newOffset.x + scrollSpeed * Time.deltaTime * main.winding, ySpeed);
			thisMaterial.mainTextureOffset = newOffset;

			yield return null;
		}
	}	
}
