using UnityEngine;

/// <summary>
/// Objects that touch this trigger are destroyed if they are coin sets or spawned clones.
/// </summary>
public class deleter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("coinSet"))
        {
            Destroy(col.gameObject);
        }
        // This also covers clone coin sets, which may already have been destroyed by the check
        // above.
        if (col.gameObject.name.Contains("(Clone)"))
        {
            Destroy(col.gameObject);
        }
    }
}
