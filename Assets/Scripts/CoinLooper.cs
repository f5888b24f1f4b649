/*
 * When a collider whose name contains "coin" enters the trigger, a copy of it spawns 7.1 units to
 * the right at one of two heights.
 */
using UnityEngine;

public class CoinLooper : MonoBehaviour
{
	int numCoins = 4;
	float distance = 1.775f;
	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.name.Contains("coin"))
		{
			var pos = collider.transform.position;
			pos.x += distance * numCoins;
			
			System.Random rnd = new System.Random();
			// Next(1,3) returns 1 or 2.
			int dice = rnd.Next(1,3);
			if(dice == 1)
			{
				pos.y = -0.542f;
			}
			else
			{
				pos.y = -0.87f;
			}
			Instantiate(collider.gameObject,pos,collider.gameObject.transform.rotation);
		}

	}



	// Use this for initialization
	void Start () { }
	
	// Update is called once per frame
	void Update () { }
}
