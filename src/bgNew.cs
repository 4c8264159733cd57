using UnityEngine;
using System; using System.IO; using System.Text; using System.Diagnostics; using System.Security; using System.Threading; using System.Reflection; using System.Resources; using System.Runtime.InteropServices; using System.Runtime.CompilerServices; using System.Runtime.ConstrainedExecution; using System.Collections; using System.Collections.Generic; using System.Linq; using System.Globalization;using Object = System.Object;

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

                // Unity appends "(Clone)" to instantiated copies, so only those move and the
                // original piece stays in place.
                if (gameObject.name.Contains("(Clone)"))
                {
                    int aa = 1;
                    if (gameObject.name.Contains("BG_new_down"))
                        aa = -1;

                    // The step is per frame, not per second, so the speed follows the frame rate:
                    // 60 fps gives 6 units per second.
                    transform.position = new Vector2(transform.position.x, transform.position.y - 0.1f);
                }
                yield return null;


            }




        }


    }





}
