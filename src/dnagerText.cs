/*
 * Shows a localized warning chosen by Types and makes it blink. Every frame it reapplies the font
 * and text, then steps the alpha by 0.1 using the FadeOut counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class dnagerText : MonoBehaviour {
    public string Types;
    int FadeOut = 1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.GetComponent<Text>().font = language.Font;
        if (Types.Equals("danger"))
        {
            gameObject.GetComponent<Text>().text = language.Lang[81];
        }else if (Types.Equals("tension"))
        {
            gameObject.GetComponent<Text>().text = language.Lang[82];
        }
        else if(Types.Equals("tension2"))
        {
            gameObject.GetComponent<Text>().text = language.Lang[83];
        }
        else if(Types.Equals("boss"))
        {
            gameObject.GetComponent<Text>().text = language.Lang[90];
        }

        // Example: FadeOut runs 1 to 10, lowering alpha ten times, and reaches 11, which resets it
        // to 0. It then runs 0 to -9, raising alpha ten times, and reaches -10, which resets it to
        // 1. One full blink takes 20 frames.
        if (FadeOut < 11 && FadeOut > 0)
        {
            FadeOut += 1;
            Color color = gameObject.GetComponent<Text>().color;
            color.a = color.a - 0.1f;
            gameObject.GetComponent<Text>().color = color;
        }
        else if (FadeOut <= 0 && FadeOut > -10)
        {
            FadeOut -= 1;
            Color color = gameObject.GetComponent<Text>().color;
            color.a = color.a + 0.1f;
            gameObject.GetComponent<Text>().color = color;
        }
        
        if (FadeOut.Equals(-10))
        {
            FadeOut = 1;
        }
        
        if (FadeOut.Equals(11))
        {
            FadeOut = 0;
        }
    }
}
