using UnityEngine;

public class BgLooperScript : MonoBehaviour
{
	int numBGPanels = 6;
	private void OnTriggerEnter2D(Collider2D collider)
	{
		float widthOfBGObject = ((BoxCollider2D) collider).size.x;
		// Get the CURRENT position, to avoid jumps:
		var pos = collider.transform.position;
		// Take that position and add the width,
		// subtract the extra width of one panel
		pos.x += widthOfBGObject * numBGPanels - widthOfBGObject;
		// Update the collider with the new position
		collider.transform.position = pos;
	}
}
