/*
 * Slides copies of this object down by 0.1 units each frame from a coroutine started in Start,
 * while an object whose name lacks "(Clone)" stays where it is.
 */
using UnityEngine;
using System.Collections;

public class bgNew : MonoBehaviour
{


    private void Start()
    {
        StartCoroutine(bgnews());
    }
    private IEnumerator bgnews()
    {
        while (true)
        {

            if (gameObject.activeInHierarchy)
            {

                if (gameObject.name.Contains("(Clone)"))
                {
                    transform.position = new Vector2(transform.position.x, transform.position.y - 0.1f);
                }
                yield return null;


            }




        }


    }





}
