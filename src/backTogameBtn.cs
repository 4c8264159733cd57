/*
 * Wobbles the object sideways forever: a coroutine started in Start moves it 0.3 units left each
 * frame, then 0.3 units right.
 */
using UnityEngine;
using System.Collections;

public class backTogameBtn : MonoBehaviour
{

    public static int planetMtOn = 0;
    // Start is called before the first frame update
    private int i;
    void Start()
    {
        StartCoroutine(heundeul());
    }

    IEnumerator heundeul()
    {
        while (true)
        {

            if (i < 20)
                transform.position = new Vector2(transform.position.x - 0.3f, transform.position.y);
            else
                transform.position = new Vector2(transform.position.x + 0.3f, transform.position.y);


            i++;
            // One cycle is 40 frames, 20 left and 20 right, so the object ends back at its start
            // and resetting the counter keeps it from drifting.
            if (i.Equals(40))
                i = 0;






            yield return null;


        }


    }








}
