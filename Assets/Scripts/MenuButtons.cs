/*
 * Loads the "gameScreen" scene whenever startGame is invoked.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour {

	void Update()	{
		
	}
	
	void startGame()
	{
		Application.LoadLevel("gameScreen");
		
	}
}
