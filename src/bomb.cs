/*
 * Fires missiles: bombGo spends one from main.gameMissile and clones this object at the kite, and
 * the clone, recognized by its (Clone) name, moves itself upward for as long as it stays active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bomb : MonoBehaviour
{
	// Start is called before the first frame update
    void Start()
    {
    	if(gameObject.name.Contains("(Clone)"))
    	{
    		StartCoroutine(moveMissile());
    	}
    }

    System.Collections.IEnumerator moveMissile()
    {
    	while(gameObject.activeInHierarchy)
    	{
			// Steps 0.5 units per frame toward a fixed point at y = 100, so the missile's speed
			// depends on frame rate.
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(0f,100f,0.3f), 0.5f);
    		yield return null;
    	}
    }

    public void bombGo()
    {
        if(main.gameMissile > 0)
        {
        	main.gameMissile--;
        	GameObject kite = GameObject.FindGameObjectWithTag("kite");

        	gameObject.GetComponent<AudioSource>().Play();
        	GameObject missile = Instantiate(gameObject, new Vector2(kite.transform.position.x,kite.transform.parent.transform.position.y), Quaternion.Euler(0,0,-90));
        	missile.transform.SetParent(kite.transform.parent.transform.parent);
        }
    }
}
