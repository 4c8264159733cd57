/*
 * Scrolls the texture of this Image's material sideways every frame. Type 0 increases the x
 * offset, type 1 decreases it, and any other type leaves x unchanged. Each step resets y to 0. The
 * loop started in Start yields once per frame for the object's lifetime.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class dangerLine : MonoBehaviour {
    public int type;
    public float scrollSpeed;
    Material thisMaterial;

    void Start()
    {
        thisMaterial = this.GetComponent<Image>().material;
        StartCoroutine(dangerLines());
    }

    IEnumerator dangerLines()
    {
        while (true)
        {
            Vector2 newOffset = thisMaterial.mainTextureOffset;
            if (type.Equals(0))
            {
                newOffset.Set(newOffset.x + scrollSpeed * Time.deltaTime, 0);
            }else if (type.Equals(1)){
                newOffset.Set(newOffset.x - scrollSpeed * Time.deltaTime, 0);
            }
            thisMaterial.mainTextureOffset = newOffset;
            yield return null;
        }
    }
}
