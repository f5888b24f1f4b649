using UnityEngine;

public class CoinDestroyer : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D collider)
	{
		// This removes any object entering the trigger, whatever its name or tag.
		Destroy(collider.gameObject);
		Debug.Log ("COLLECTED GARBAGE!!!!!!!!!!!!!!!!!!!!!!!!!!!!!11");
	}
	// Use this for initialization
	void Start () { }
	
	// Update is called once per frame
	void Update () { }
}
