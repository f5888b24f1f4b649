/*
 * Each click or tap flips the car between its upper and lower lanes. Every frame the "Car" object
 * moves toward y -0.45 or -0.8 by at most `speed`, which is not scaled by deltaTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchScript : MonoBehaviour {
	
	public float speed;
	public bool movingUp = true;
	public bool movingDown;
	GameObject car;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			// If both flags are false, a click changes nothing and the car stays put.
			if(movingUp) {
				movingUp = false;
				movingDown = true;
			}
			else if(movingDown) {
				movingDown = false;
				movingUp = true;
			}
		}
		move();
	}
		
	void move()
	{
		if(movingUp)	{
			car = GameObject.Find ("Car");
			Vector3 target = car.transform.position;
			target.y = -.45f;
			car.transform.position = Vector3.MoveTowards(car.transform.position, target, speed);
		}
		else if(movingDown)	{
			car = GameObject.Find ("Car");
			Vector3 target = car.transform.position;
			target.y = -0.8f;
			car.transform.position = Vector3.MoveTowards(car.transform.position, target, speed);
		}
	}
}
