/*
 * Makes this object follow the Player-tagged object along x only, holding the x gap measured at
 * Start.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
	private Transform player;
	private float offsetX; 
	void Start()
	{
		var go = GameObject.FindGameObjectWithTag("Player");
		if(go == null)
		{
			Debug.LogError("Couldn't find an object with tag 'Player'!");
			return;
		}
		player = go.transform;
		// With the camera at x 2 and the player at 0, the camera stays 2 units ahead.
		offsetX = transform.position.x - player.position.x;
	}
	void Update () 
	{
		if(player != null)
		{
			var p = transform.position;
			p.x = player.position.x + offsetX;
			transform.position = p;
		}
	}
}
