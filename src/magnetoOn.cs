/*
 * Scales a magnet effect into view while dash.magnetoOn is 1, then hides it and clears the flag
 * once a static, shared frame counter passes 200; its trigger credits coins and potions to main.
 */
using UnityEngine;

public class magnetoOn : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		transform.localScale = new Vector3(0,0,0);
	}
	public static int magnetoCount = 0;
	void Update()
	{
		if((dash.magnetoOn == 1))
		{
			transform.localScale = new Vector3(1.2f,0.2f,1.5f);  
			magnetoCount++;
		}
		// Checked after the increment, so the effect lasts 201 frames.
		if(magnetoCount>200)
		{
			dash.magnetoOn = 0;
			transform.localScale = new Vector3(0,0,0); 
			magnetoCount =0;
		}
		
	}
	void OnTriggerEnter2D(Collider2D col) 
	{
		if(col.gameObject.tag.Equals("item" ))
		{
			if(col.gameObject.name=="coin")
			{
				main.coin=main.coin+1;
				main.fever = main.fever+0.8f;
				PlayerPrefs.SetInt("coin",main.coin);
			}
			if(col.gameObject.name.Equals("potion(Clone)"))
				main.energy=main.energy+20;
		}
	}
	
}
