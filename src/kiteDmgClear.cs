using UnityEngine;

public class kiteDmgClear : MonoBehaviour {

    int i;
	// Update is called once per frame
	void Update () {
	
        // Only clones count down, so the scene's template object is never destroyed.
        if (this.gameObject.name.Contains("(Clone)"))
        {
            i += 1;

            // Removes the clone on its tenth frame, so its lifetime depends on frame rate.
            if (i.Equals(10))
            {
                Destroy(this.gameObject);
            }
        }
	}
}
